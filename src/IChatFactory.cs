/*
 * Builds a ChatContainerDto from a live chat container.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IChatFactory {
		ChatContainerDto CreateChatContainerDto (IChatContainer chatContainer);
	}
}
