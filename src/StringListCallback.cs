using System.Collections.Generic;

namespace CoreNS
{
	/// <summary>
	/// Callback carrying a list of strings, such as match ids.
	/// </summary>
	public delegate void StringListCallback (List<string> result);
}
