/*
 * A typed chat message text with one sender and a list of receivers.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface IChatMessage  {
		string Type {get;}
		string Message {get;}
		IPlayer Sender {get;}
		List<IPlayer> Receivers {get;}

	}
}
