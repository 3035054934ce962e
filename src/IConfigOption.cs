/*
 * Base config option, exposing only a Name; IConnectionMode extends it.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IConfigOption  {
		string Name{get;}

	}
}
