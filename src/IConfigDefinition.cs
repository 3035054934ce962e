/*
 * An ordered set of fields reached by index or by name; AddField returns the definition for
 * chaining.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface IConfigDefinition {
		IConfigDefinition AddField(IConfigField field);
		IConfigField GetField(int index);
		IConfigField GetField(string fieldName);
		List<IConfigField> GetFields ();

	}
}
