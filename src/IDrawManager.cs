/*
 * Handles draw offers for a match or for an NPC, with user accept or reject and server confirm or
 * reject.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IDrawManager {
		void ProposeDraw (IMatch match);
		void ProposeNpcDraw (IGamePlayer npc);
		void RequestDraw (IMatch match);
		void AcceptDraw ();
		void RejectDraw ();
		void ServerRejectsDraw ();
		void ConfirmDrawFromServer();
	}
}
