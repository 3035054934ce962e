/*
 * Base of both IAvatarComponent and IAvatarProduct: an Id and a Type string.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IAvatarItem  {
		string Id {get;}
		string Type {get;}

	}
}
