/*
 * Encode and Decode, each taking and returning a string.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IEncripter  {
		string Encode (string message);
		string Decode (string message);

	}
}
