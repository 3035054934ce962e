using System;

namespace CoreNS
{
	/// <summary>
	/// Callback carrying the server's date and time.
	/// </summary>
	public delegate void DatetimeCallback (DateTime datetime);
}
