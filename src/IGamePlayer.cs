/*
 * A game player with primary and secondary designs, plus a check and a SetAs method for each of
 * six kinds: human, CPU, online, disconnected, replay and NPC.
 */
using UnityEngine;
using Sfs2X.Entities;

namespace CoreNS
{
	public interface IGamePlayer:IPlayer {
		IDesign Design {get;}
		IDesign SecondaryDesign {get;}
		bool IsHuman();
		bool IsCpu();
		bool IsOnlineUser();
		bool IsDisconnectedUser();
		bool IsReplayUser();
		bool IsNpc();
		void SetAsHuman ();
		void SetAsCpu();
		void SetAsOnlineUser ();
		void SetAsDisconnectedUser();
		void SetAsReplayUser();
		void SetAsNpc();
		void UpdateDesign(IDesign design);
		void UpdateSecondaryDesign(IDesign secondaryDesign);
	}
}
