/*
 * Resolves ChatMessageDto lists, locally or not, and GetResolvedLocalMessages returns the local
 * results.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface IChatResolver {
		void ResolveLocalChat (List<ChatMessageDto> chatMessageDto);
		void Resolve(List<ChatMessageDto> chatMessageDto);
		void ResolvePendingRequest ();
		List<IChatMessage> GetResolvedLocalMessages ();
	}
}
