namespace CoreNS
{
	/// <summary>
	/// Plain callback with no arguments, as timers and debounced calls run it.
	/// </summary>
	public delegate void BasicDelegate ();
}
