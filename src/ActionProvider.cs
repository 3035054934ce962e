/*
 * Keeps the ordered buffer of a match's game actions and hands them out one at a time. Each
 * action's Id is its index in the buffer, taken from the buffer's count. An incoming action is
 * appended only when its Id equals that count: a higher Id means actions were missed and starts a
 * resync, and a lower one is dropped as already held. bufferPointer marks the next action to
 * deliver. responseFlag records that a consumer asked while the buffer was drained, so the next
 * appended action is delivered at once. When online, locally created actions are sent to the
 * server, and server-run actions are requested once per Id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Match;
using Sfs2X.Requests;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;
using CoreNS;

namespace CoreNS {
public class ActionProvider:IActionProvider {

	public static string NONE_ACTION_TYPE = "NONE_ACTION_TYPE";
	private List<IAction> buffer;
	/// <summary>
	/// Ids already requested from the server, so each public, private or simulate request goes out
	/// only once per Id until Reset.
	/// </summary>
	private List<int> serverActionIds;
	private int bufferPointer;
	private bool responseFlag = false;
	
	public ActionProvider() {
		buffer = new List<IAction> ();
		serverActionIds = new List<int>();
		responseFlag = false;
		bufferPointer = 0;
	}

	[Inject(ContextKeys.CONTEXT_DISPATCHER)]
	public IEventDispatcher contextDispatcher { get; set; }

	[Inject]
	public IEventDispatcher dispatcher { get; set; }

	[Inject]
	public IMatchManager matchManager { get; set; }

	[Inject]
	public ISmartfoxServerMediator sfsMediator { get; set; }

	[Inject]
	public ISfsSerializer sfsSerializer { get; set; }
	
	[Inject]
	public ISerializer jsonSerializer { get; set; }

	[Inject]
	public ApplicationConfiguration appConfig { get; set; }

	[Inject]
	public IResyncronizer resyncronizer { get; set; }

	/// <summary>
	/// Sends to the server first when online, then buffers locally; the Id was just set to the
	/// buffer count, so the local append passes validation.
	/// </summary>
	public void AddAction(IAction action) {
		UpdateActionId (action);
		IAction sanitizedAction = SanitizeAction (action);

		if (IsMatchOnline ()) {
			SendAction (sanitizedAction);
		}

		AddSilentAction (sanitizedAction);
	}

	/// <summary>
	/// Online actions of non-human players are only requested from the server and are not buffered
	/// here; human or offline ones take the AddAction path.
	/// </summary>
	public void AddSimulateAction (IAction action, IGamePlayer player) {
		UpdateActionId (action);
		action.ownerName = player.Username;
		action.IsSimulateAction = true;

		if (IsMatchOnline () && !player.IsHuman()) {
			SendRequestSimulateAction(action);
		} else {
			AddAction (action);
		}
	}

	/// <summary>
	/// Online, only a server request is made and nothing is buffered locally; offline the action is
	/// handled like a locally created one.
	/// </summary>
	public void AddPublicServerAction (IAction action) {
		UpdateActionId (action);

		if(IsMatchOnline()){
			SendRequestPublicAction (action);
		} else {
			AddAction(action);
		}
	}

	/// <summary>
	/// Same as AddPublicServerAction, but through the private request.
	/// </summary>
	public void AddPrivateServerAction (IAction action) {
		UpdateActionId (action);
		
		if(IsMatchOnline()){
			SendRequestPrivateAction (action);
		} else {
			AddAction(action);
		}
	}

	/// <summary>
	/// Appends without resending, which suits actions coming from the server. After appending it
	/// announces the addition and, if a consumer is waiting, delivers at once.
	/// </summary>
	public void AddSilentAction(IAction action) {

		if (!ValidateActionId (action)) {
			return;
		}

		IAction sanitizedAction = SanitizeAction (action);
		buffer.Add(sanitizedAction);

		contextDispatcher.Dispatch (ActionEvents.ACTION_ADDED_TO_BUFFER);

		if (responseFlag) {
			RequestNextAction();
		}
	}

	/// <summary>
	/// Delivers the action at bufferPointer and advances the pointer. When nothing is pending it
	/// sets responseFlag, so AddSilentAction delivers the next appended action instead.
	/// </summary>
	public void RequestNextAction() {
		IAction nextAction = ProvideNextAction ();

		if(null == nextAction) {
			EnableFlag();
		}else {
			DisableFlag();
			resyncronizer.SnapResyncInfo(nextAction);
			dispatcher.Dispatch (ActionEvents.RESPONSE_ACTION, nextAction);
		}
	}

	/// <summary>
	/// Sends the Id of the last buffered action, or -1 when the buffer is empty, so the server can
	/// send what follows; offline nothing is sent.
	/// </summary>
	public void RequestLostActionsToServer() {
		int lastActionOnBufferId = -1;
		int lastBufferId = LastActionIdOnBuffer ();

		if (CreateNextActionId () > 0) {
			lastActionOnBufferId = buffer[lastBufferId].Id;
		}

		if(IsMatchOnline()) {
			sfsMediator.RequestLostActions (lastActionOnBufferId);
		}
	}

	public void Reset() {
		buffer.Clear ();
		bufferPointer = 0;
		responseFlag = false;
		this.serverActionIds.Clear ();
	}

	/// <summary>
	/// Example: lastAction.Id 3 gives placeholders at 0, 1 and 2, a pointer of 3, and lastAction at
	/// index 3, leaving one pending action. Each placeholder's Id is the count at its turn, so
	/// validation accepts it, and with responseFlag cleared none is delivered while filling.
	/// </summary>
	public void RestoreBufferFromAction(IAction lastAction) {
		int actionsToAdd = lastAction.Id;

		DisableFlag ();
		Reset ();

		IAction emptyAction;

		for(int i = 0; i < actionsToAdd; i++) {
			emptyAction = new EmptyAction();
			UpdateActionId(emptyAction);

			AddSilentAction(emptyAction);
		}

		// Skips the placeholders so that the next delivered action is lastAction.
		bufferPointer = CreateNextActionId ();
		AddSilentAction (lastAction);
				
	}

	/// <summary>
	/// Actions appended but not yet delivered.
	/// </summary>
	public int CountPendingActions() {
		return CreateNextActionId () - bufferPointer;
	}

	/// <summary>
	/// Ids equal buffer positions, so the next Id is the count.
	/// </summary>
	public int CreateNextActionId() {
		return buffer.Count;
	}

	/// <summary>
	/// -1 when the buffer is empty.
	/// </summary>
	public int LastActionIdOnBuffer() {
		return CreateNextActionId () - 1;
	}

	/// <summary>
	/// Peeks without advancing bufferPointer.
	/// </summary>
	public string GetNextActionType() {
		IAction nextAction = GetNextAction ();

		if (nextAction == null) {
			return NONE_ACTION_TYPE;
		}

		return nextAction.Type;
	}

	public bool IsBufferEmpty () {
		return (CreateNextActionId () == 0);
	}

	private void SendAction(IAction action) {
		ResyncStatus resyncStatus = resyncronizer.MakeResyncStatus (action);
		sfsMediator.SendGameAction (resyncStatus);
	}

	private void SendRequestSimulateAction(IAction action) {
		if (IsActionSentToServer (action)) {
			return;
		}

		AddActionToRequestedServerActions (action);

		ResyncStatus resyncStatus = resyncronizer.MakeResyncStatus (action);
		sfsMediator.SendRequestSimulateAction (resyncStatus);
	}

	private void SendRequestPublicAction (IAction action) {
		if (IsActionSentToServer (action)) {
			return;
		}
		
		AddActionToRequestedServerActions (action);
		
		ResyncStatus resyncStatus = resyncronizer.MakeResyncStatus (action);
		sfsMediator.SendRequestPublicAction (resyncStatus);
	}

	private void SendRequestPrivateAction (IAction action) {	
		if (IsActionSentToServer (action)) {
			return;
		}
		
		AddActionToRequestedServerActions (action);
		
		ResyncStatus resyncStatus = resyncronizer.MakeResyncStatus (action);
		sfsMediator.SendRequestPrivateAction (resyncStatus);
	}

	private void AddActionToRequestedServerActions(IAction action) {
		serverActionIds.Add (action.Id);
	}
	
	private bool IsActionSentToServer(IAction action) {
		return serverActionIds.Contains (action.Id);
	}

	private bool IsMatchOnline () {
		return matchManager.Match.IsOnline ();
	}

	private bool ValidateActionId(IAction action) {
		bool result = false;

		// if ActionId and buffer.Count is the same, no missed actions, simply add it
		if (action.Id == CreateNextActionId()) {
			result = true;
		} else if (action.Id > CreateNextActionId ()) {
			// actions are missing, raise a resync request
			Resyncronize(action);
		}
		// if ActionId is smaller than buffer.Count, action already in buffer, do not add

		return result;
	}

	/// <summary>
	/// Example: ids 0 to 4 are held (count 5) and id 8 arrives, a gap of 4. Within
	/// MaxActionDistance only the missing actions are requested; otherwise a total resync event is
	/// dispatched.
	/// </summary>
	private void Resyncronize (IAction action) {
		int currentActionId = CreateNextActionId() - 1;
		int actionIdGap = action.Id - currentActionId;

		if(actionIdGap <= appConfig.MaxActionDistance) {
			RequestLostActionsToServer();
		}else {
			RequestTotalResyncronize();
		}
	}

	private void RequestTotalResyncronize() {
		contextDispatcher.Dispatch ("ON_REQUEST_TOTAL_RESYNCRONIZE");
	}
	
	/// <summary>
	/// Round-trips the action through the SFS serializer, JSON text and back, so what is buffered
	/// holds the values its serialized form carries.
	/// </summary>
	private IAction SanitizeAction(IAction action) {
		ISFSObject sfsObject = sfsSerializer.Serialize (action);
		string json = sfsObject.ToJson();
		ISFSObject deserializedSfsObject = SFSObject.NewFromJsonData(json);

		IAction sanitizedAction = sfsSerializer.Deserialize<IAction> (action, deserializedSfsObject);

		return sanitizedAction;
	}

	private void UpdateActionId(IAction action) {
		action.Id = CreateNextActionId ();
	}

	/// <summary>
	/// Advances only when an action exists, so repeated calls on a drained buffer leave the pointer
	/// at the count.
	/// </summary>
	private IAction ProvideNextAction () {
		IAction nextAction;

		nextAction = GetNextAction ();

		if (nextAction != null) {
			EncreaseBufferPointer ();
		}

		return nextAction;
	}
		

	private IAction GetNextAction() {
		IAction nextAction = null;

		if (CreateNextActionId () > 0 && bufferPointer < CreateNextActionId ()) {
			nextAction = buffer[bufferPointer];
		}

		return nextAction;
	}

	private void EncreaseBufferPointer() {
		bufferPointer++;
	}

	private void EnableFlag() {
		responseFlag = true;
	}

	private void DisableFlag() {
		responseFlag = false;
	}
}
}
