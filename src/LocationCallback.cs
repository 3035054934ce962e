namespace CoreNS
{
	/// <summary>
	/// Callback carrying the location that was found.
	/// </summary>
	public delegate void LocationCallback (Location location);
}
