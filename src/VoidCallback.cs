namespace CoreNS
{
	/// <summary>
	/// Callback with no result, run when an operation or a panel step ends.
	/// </summary>
	public delegate void VoidCallback ();
}
