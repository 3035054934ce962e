/*
 * Dictionary from string keys to MySO dictionaries, adding no members.
 */
using System.Collections.Generic;

namespace CoreNS {
	public class MySO2 : Dictionary<string, MySO>
	{
		public MySO2() {}
	}
}
