/*
 * Runs one turn's action as a StrangeIoC event command that outlives Execute. Execute switches
 * state to the event type, starts the turn clock and calls the subclass's Run. It then subscribes
 * to response, timeout, disconnect, scene-exit and match-finish events, may schedule a simulated
 * move, requests the next action and ticks the clock. All exit paths go through
 * RemoveListenersAndRelease, which unsubscribes, cancels the timers and releases the command.
 */
using strange.extensions.context.api;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using System;
using UnityEngine;

namespace CoreNS
{
	public abstract class ActionCommand : EventCommand
	{
		/// <summary>
		/// Wait in milliseconds before a non-NPC simulated action fires; each DelaySimulateAction
		/// call restarts it from zero.
		/// </summary>
		private const int SIMULATION_CPU_DELAY = 1000;
		/// <summary>
		/// Period in milliseconds of the interval that advances turn time through TurnTimeStep.
		/// </summary>
		private const int TURN_TIME_STEP_MILLIS = 10;

		[Inject(ContextKeys.CONTEXT_VIEW)]
		public GameObject contextView { get; set; }

		[Inject]
		public IActionProvider actionProvider { get; set; }

		[Inject]
		public ITurnManager turnManager { get; set; }

		[Inject]
		public IStateChanger stateChanger { get; set; }

		[Inject]
		public ITurnTimeManager turnTimeManager { get; set; }

		[Inject]
		public IMatchManager matchManager { get; set; }

		[Inject]
		public ISession session { get; set; }

		[Inject]
		public IFXManager fxManager { get; set; }

		[Inject]
		public ISmartfoxServerMediator sfsMediator { get; set; }

		/// <summary>
		/// Timer handles kept so RemoveListenersAndRelease can cancel them; timeoutId is shared by
		/// the delayed simulation and the deferred disconnect check, and each reschedule clears the
		/// previous one first.
		/// </summary>
		private int timeoutId;
		private int turnTimeId;
		private int npcTimeId;

		/// <summary>
		/// Set on the first turn timeout and never cleared here, so a later response in this
		/// command no longer resets the consecutive-timeout count.
		/// </summary>
		private bool hasTimeoutAchieved;
		/// <summary>
		/// Set by ResumeTurnTimer so that a response does not end the command; the subclass must
		/// then call StopTurnTimer itself.
		/// </summary>
		private bool isAsyncActionResponse;

		/// <summary>
		/// Executes the command.
		/// </summary>
		public sealed override void Execute ()
		{
			string evtType = evt.type as string;

			IGamePlayer turnOwner = turnManager.GetTurnPlayer();

			// State change
			stateChanger.ChangeState( evtType );

			turnTimeManager.StartTurn( TurnTimeToShow() );

			// Retain keeps the command alive after Execute returns; the matching Release is in
			// RemoveListenersAndRelease.
			Retain();
			// The cue plays only online, on the local player's turn, and only when no actions are
			// already pending.
			if (matchManager.Match.IsOnline() && 
				session.Player.IsMe(turnManager.GetTurnPlayer()) &&
			    actionProvider.CountPendingActions() == 0) {
				fxManager.Play ("Your Turn", 0.3f, true, false, 0f);
			}

			// Custom command execute
			Run ();

			// Add Listeners
			actionProvider.dispatcher.AddListener( "response_action", onActionResponseHandle );
			dispatcher.AddListener ( "GAME_TURN_TIME_OUT", onTurnTimeOut);
			dispatcher.AddListener ( "ON_USER_DISCONNECT_ROOM", onUserExitRoomHandle);
			dispatcher.AddListener ( "PRE_EXIT_SCENE", onExitScene);
			dispatcher.AddListener ( "GAME_COMUNICATE_FINISH_MATCH", RemoveListenersAndRelease);

			if (turnManager.HasToSimulateAction()) {
				// After 20 ms the path is chosen from the owner captured at the start: an NPC
				// simulates at once, and any other owner goes through the 1000 ms delay, which
				// rechecks HasToSimulateAction.
				npcTimeId = MyTimer.setTimeout(delegate {
					if (turnOwner.IsNpc()) {
						SimulateNpcAction();
					} else {
						DelaySimulateAction();
					}
				}, 20);
			}

			// Request action
			MyTimer.Defer(delegate {
				actionProvider.RequestNextAction();
			});
			turnTimeId = MyTimer.setInterval(TurnTimeStep, TURN_TIME_STEP_MILLIS);
		}

		private void TurnTimeStep () {
			turnTimeManager.TimeStepMillis ();
		}

		/*
		 * Handlers.
		 **************************/
		private void onActionResponseHandle (IEvent evt) {
			try {
				IGamePlayer turnPlayer = turnManager.GetTurnPlayer();
				IAction changedAction = (IAction)evt.data;
				IMatch match = matchManager.Match;

				// An online human response that arrives before any timeout clears the
				// consecutive-timeout count.
				if (match.IsOnline() && 
				    turnPlayer.IsHuman () &&
				    ! hasTimeoutAchieved) {
					this.turnTimeManager.ResetConsecutiveTimeout ();
				}
				OnActionReponse (changedAction);
				// Normally a single response ends the command; async subclasses keep it alive.
				if (!isAsyncActionResponse) {
					RemoveListenersAndRelease ();
				}

			} catch (Exception) {
				// Any exception from this handler or from OnActionReponse releases the command and
				// disconnects with reason action_error.
				RemoveListenersAndRelease ();
				sfsMediator.Disconnect(new DisconnectionReason("action_error"));
			}
		}

		private void onTurnTimeOut () {
			IGamePlayer turnPlayer = turnManager.GetTurnPlayer();
			IMatch match = matchManager.Match;
			hasTimeoutAchieved = true;

			// NPC turns ignore the timeout apart from the flag set above.
			if (turnPlayer.IsHuman () || turnPlayer.IsCpu()) {
				if (match.IsOnline () &&
				    this.IsTimeoutAwareAction () ){
					this.turnTimeManager.IncreaseConsecutiveTimeout ();
				}
				fxManager.Stop ("Time Running Out");
				fxManager.Play ("Time Up", 0.2f, true, false, 0f);
				TimeoutAction ();

				// Inactivity is dispatched only when the count is exactly 1, so later consecutive
				// timeouts do not repeat it.
				if (this.turnTimeManager.CountConsecutiveTimeout () == 1) {
					dispatcher.Dispatch ("GAME_PLAYER_INACTIVITY");
				}
			}
		}

		private void DelaySimulateAction () {
			MyTimer.clearTimeout(timeoutId);
			timeoutId = MyTimer.setTimeout(delegate {
				if (turnManager.HasToSimulateAction ()) {
					SimulateAction ();
				}
			}, SIMULATION_CPU_DELAY);
		}

		private void onUserExitRoomHandle () {
			MyTimer.clearTimeout (timeoutId);
			// The check is stored in timeoutId, so a later reschedule or a release cancels it;
			// simulation resumes only if it is still required and the buffer has entries.
			timeoutId = MyTimer.Defer (delegate {
				if (turnManager.HasToSimulateAction () && !actionProvider.IsBufferEmpty()) {
					DelaySimulateAction ();
				}
			});
		}

		private void onExitScene () {
			RemoveListenersAndRelease ();
		}
		/***************************/


		/*
		 * Turn Time utils
		 ********************/
		protected void StopTurnTimer () {
			// Ends the command at once; this is the call a subclass makes after setting
			// ResumeTurnTimer.
			RemoveListenersAndRelease ();
		}

		protected void ResumeTurnTimer () {
			isAsyncActionResponse = true;
		}
		/***************/

		private void RemoveListenersAndRelease () {
			actionProvider.dispatcher.RemoveListener ( "response_action", onActionResponseHandle );
			dispatcher.RemoveListener( "GAME_TURN_TIME_OUT", onTurnTimeOut);
			dispatcher.RemoveListener( "ON_USER_DISCONNECT_ROOM", onUserExitRoomHandle);
			dispatcher.RemoveListener( "PRE_EXIT_SCENE", onExitScene);
			dispatcher.RemoveListener( "GAME_COMUNICATE_FINISH_MATCH", RemoveListenersAndRelease);
			MyTimer.clearTimeout (timeoutId);
			MyTimer.clearTimeout (npcTimeId);
			MyTimer.clearInterval (turnTimeId);
			fxManager.Stop ("Time Running Out");
			Release ();
		}

		/// <summary>
		/// Example: online, non-human player, TurnTime 30000 gives 30000 + 6000 = 36000. Offline or
		/// human stays at 30000, and a missing player or match gives 0.
		/// </summary>
		private int TurnTimeToShow () {
			int millis = TurnTime();
			if (this.turnManager.GetTurnPlayer() == null 
				|| this.matchManager.Match == null) {
				return 0;
			}
			if (this.matchManager.Match.IsOnline() && 
				! this.turnManager.GetTurnPlayer().IsHuman()) {
				millis += (int)(TurnTime () * 0.2f);
			}
			return millis;
		}

		//--------------------------------------
		// ABSTRACT CLASS
		//--------------------------------------
		public abstract void Run();
		public abstract int TurnTime();
		public abstract void OnActionReponse(IAction action);
		public abstract void SimulateNpcAction ();
		public abstract void SimulateAction ();
		public abstract void TimeoutAction ();
		public abstract bool IsTimeoutAwareAction();
		//--------------------------------------


	}
}
