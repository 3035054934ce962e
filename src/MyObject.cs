/*
 * Dictionary from string keys to object values, adding no members of its own.
 */
using System.Collections.Generic;

namespace CoreNS {
	public class MyObject : Dictionary<string, object>
	{
		public MyObject() { }
	}
}
