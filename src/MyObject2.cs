/*
 * Dictionary from string keys to MyObject dictionaries, adding nothing else.
 */
using System.Collections.Generic;

namespace CoreNS {
	public class MyObject2 : Dictionary<string, MyObject>
	{
		public MyObject2() { }
	}
}
