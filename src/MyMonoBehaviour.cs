/*
 * MonoBehaviour subclass with an empty constructor and no members of its own.
 */
using UnityEngine;

namespace CoreNS {
	public class MyMonoBehaviour : MonoBehaviour
	{
		public MyMonoBehaviour() {}
	}
}
