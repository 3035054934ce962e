/*
 * Describes a category by its Type, whether it is mandatory, and which offsets may be configured.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IAvatarCategory{
		string Type {get;}
		bool IsMandatory ();
		bool IsTotalOffsetConfigurable ();
		bool IsVerticalOffsetConfigurable ();
	}
}
