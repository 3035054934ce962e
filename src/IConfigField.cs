/*
 * A named field holding options by index or by name, with a default option and a count; AddOption
 * returns the field.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface IConfigField  {
		string Name {get;}
		IConfigField AddOption (IConfigOption option);
		IConfigOption GetOption (int index);
		IConfigOption GetDefaultOption ();
		IConfigOption GetOption (string modeName);
		List<IConfigOption> GetOptions ();
		int CountOptions();
		bool IsEmpty ();
	}
}
