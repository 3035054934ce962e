/*
 * A chat message that also exposes its raw text.
 */
using UnityEngine;

namespace CoreNS{
	public interface IMatchChatMessage :IChatMessage {
		string RawMessage {get;}

	}
}
