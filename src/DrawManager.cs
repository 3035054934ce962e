/*
 * Tracks a draw proposal for a match and turns each proposal step into a context event. A non-null
 * proposalMatch marks an open proposal. It is set by ProposeDraw and RequestDraw, cleared by a
 * local or server rejection, and gates further proposals, accepts and rejects.
 */
using UnityEngine;
using strange.extensions.impl;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;
using CoreNS;

namespace CoreNS {
public class DrawManager : IDrawManager {
	private IMatch proposalMatch;

	public DrawManager() {

	}

	[Inject (ContextKeys.CONTEXT_DISPATCHER)]
	public IEventDispatcher dispatcher { get; set; }

	[Inject]
	public IMatchFinisher matchFinisher { get; set; }

	[Inject]
	public INotificationPanelLauncher notificationPanelLauncher { get; set; }

	public void ProposeDraw(IMatch match) {
		if(isThereAnOpenProposal()) {
			return;
		}

		dispatcher.Dispatch (GameBaseEvents.PROPOSE_MATCH_DRAW);
		proposalMatch = match;
	}

	/// <summary>
	/// Only announces the NPC's proposal by its username; no proposal is recorded, so accept and
	/// reject stay gated on proposalMatch.
	/// </summary>
	public void ProposeNpcDraw(IGamePlayer npc) {
		if(isThereAnOpenProposal()) {
			return;
		}

		string playerName = npc.Username;
		dispatcher.Dispatch (GameBaseEvents.PROPOSE_NPC_MATCH_DRAW, playerName);
	}

	/// <summary>
	/// Opens a proposal without dispatching any event.
	/// </summary>
	public void RequestDraw(IMatch match) {
		proposalMatch = match;
	}

	/// <summary>
	/// Leaves proposalMatch set; within this class only a rejection clears it.
	/// </summary>
	public void AcceptDraw() {
		if(!isThereAnOpenProposal()) {
			return;
		}

		dispatcher.Dispatch (GameBaseEvents.ACCEPT_MATCH_DRAW);
	}

	public void RejectDraw() {
		if(!isThereAnOpenProposal()) {
			return;
		}

		proposalMatch = null;
		dispatcher.Dispatch (GameBaseEvents.REJECT_MATCH_DRAW);
	}

	/// <summary>
	/// Finishes the match as a draw whether or not a proposal is open.
	/// </summary>
	public void ConfirmDrawFromServer() {
		matchFinisher.FinalizeWithDraw();
	}

	public void ServerRejectsDraw() {
		proposalMatch = null;
		dispatcher.Dispatch (GameBaseEvents.SERVER_REJECT_MATCH_DRAW);
	}

	private bool isThereAnOpenProposal() {
		return !(null == proposalMatch);
	}
}
}
