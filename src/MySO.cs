/*
 * Dictionary from string keys to string values, adding no members.
 */
using System.Collections.Generic;

namespace CoreNS {
	public class MySO : Dictionary<string, string>
	{
		public MySO() {}
	}
}
