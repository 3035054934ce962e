/*
 * An RGB color held as three ints, with equality against another color and a conversion to
 * UnityEngine.Color.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IAvatarColor {
		int R {get;}
		int G {get;}
		int B {get;}
		bool Equals(IAvatarColor color);
		Color GetUnityColor ();
	}
}
