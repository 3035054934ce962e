/*
 * Mediates the player-sprite controller view. It always initialises the view. In online matches it
 * also runs a one-second countdown on the current turn player's clock, but only while the state
 * machine is in USER_MOVES and the match is not flagged finished. When a human player's seconds
 * reach zero, it queues a timeout MoveAction and stops the countdown. The
 * GAME_COMUNICATE_FINISH_MATCH event or removal of the mediator also stops it.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using CoreNS;

namespace GameNS
{
	public class CheckersPlayerSpriteControllerMediator : EventMediator
	{
		/// <summary>
		/// Handle returned by MyTimer.setInterval. It is kept so both FinishTimer and the interval
		/// callback itself can clear the countdown.
		/// </summary>
		private int checkTimeId;

		[Inject]
		public ChessPlayerSpriteControllerView view {get; set;}
		
		[Inject]
		public IStateMachine stateMachine {get; set;}
		
		[Inject]
		public ITurnManager turnManager {get; set;}
		
		[Inject]
		public IActionProvider actionProvider {get; set;}
		
		[Inject]
		public IMatchManager matchManager {get; set;}
		
		[Inject]
		public MatchLogic matchLogic {get; set;}
		
		override public void OnRegister() {
			view.Init();

			if(matchManager.Match.IsOnline()){

				checkTimeId = MyTimer.setInterval(delegate{
				if(stateMachine.GetCurrentState() == StateStore.USER_MOVES&&!matchLogic.auxMatchFinished){
						ChessPlayer player = turnManager.GetTurnPlayer<ChessPlayer>();
						// Clamped at zero, so a non-human player whose clock runs out stays at 0
						// instead of going negative; only human players trigger the timeout below.
						if(player.seconds>0){
							player.seconds--;
						}
						
						if(player.seconds == 0 && player.IsHuman()){
							//Forzamos el fin porque se le ha acabado el tiempo al jugador
							MoveAction timeoutAction = MoveAction.CreateTimeout();
							actionProvider.AddAction(timeoutAction);
							// Clearing the interval here stops further ticks, so the timeout
							// action is queued only once.
							MyTimer.clearInterval(checkTimeId);
						}
					}					
				},1000);

				dispatcher.AddListener("GAME_COMUNICATE_FINISH_MATCH",FinishTimer);
			}
		}

		/// <summary>
		/// The default null lets OnRemove call this directly, while it also serves as the event
		/// listener.
		/// </summary>
		private void FinishTimer(IEvent evt = null){
			MyTimer.clearInterval(checkTimeId);
		}

		/// <summary>
		/// Repeats the online check from OnRegister, because the timer and listener exist only for
		/// online matches.
		/// </summary>
		override public void OnRemove () {
			if(matchManager.Match.IsOnline()){
				FinishTimer();
				dispatcher.RemoveListener("GAME_COMUNICATE_FINISH_MATCH",FinishTimer);
			}
		}
	}
}
