/*
 * A location reduced to a country code string.
 */
using UnityEngine;

namespace CoreNS
{
	public interface ILocation{
		string CountryCode {get;}

	}
}
