/*
 * Gets a country asynchronously through a LocationCallback.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IGeoLocator {
		void GetCountry(LocationCallback callback);
	}
}
