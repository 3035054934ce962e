/*
 * Load forwards to Unity's Resources.Load for the given name and asset type.
 */
using UnityEngine;
using System;

namespace CoreNS {
	public class MyResources
	{
		public MyResources() { }

		public static T Load<T>(string name) where T:UnityEngine.Object
		{
			return Resources.Load<T>(name);
		}
	}
}
