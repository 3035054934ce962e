/*
 * Logs out by playing the scene transition's close animation and then spreading resets over
 * MyTimer timeouts. Coin flags and bought products reset at 0, the points flag at 50, chats and
 * challenges at 100, and the chat container is removed at 400. At 1500 the command submits a guest
 * login or reconnects. The user tracker is reset directly in Run, not through a timeout.
 */
using UnityEngine;
using strange.extensions.injector.api;

namespace CoreNS {
	public class LogoutCommand : RawCommand {

		[Inject]
		public ISmartfoxServerMediator sfsMediator { get; set; }

		[Inject]
		public ISceneController sceneController { get; set; }


		[Inject]
		public IChatManager chatManager { get; set; }

		[Inject]
		public IChatContainerRepository chatContainerRepository { get; set; }

		[Inject]
		public DailyCoinsFlag dailyCoinsFlag {get;set;}

		[Inject]
		public DailyPointsFlag dailyPointsFlag {get;set;}
		
		[Inject]
		public SceneTransitionService sceneTransitionService {set;get;}

		[Inject]
    	public IChallengeManager challengeManager { get; set; }

		[Inject]
		public UserTracker userTracker { get; set; }

		[Inject]
		public IProductManager productManager { get; set; }

		public override void Run() {
			this.sceneTransitionService.CloseAnimation ();
			

			MyTimer.setTimeout (delegate {
				this.dailyCoinsFlag.DeactivateFlag ();
				this.dailyCoinsFlag.DeactiveSlotsFreeCoins ();
				this.productManager.ResetAllBuyedProducts ();
			},0,false);

			MyTimer.setTimeout (delegate {
				this.dailyPointsFlag.Reset ();
			},50,false);

			MyTimer.setTimeout (delegate {
				this.chatManager.ClearAllChats ();
				this.challengeManager.ClearAllChallenges ();
			},100,false);

			MyTimer.setTimeout (delegate {
				this.chatContainerRepository.Remove ();
			},400,false);

			MyTimer.setTimeout (delegate {
			},500,false);

			MyTimer.setTimeout (delegate {
				// On a live connection the guest login is submitted at once. Otherwise the
				// mediator is asked to reconnect.
				if(this.sfsMediator.isConnected()){
					this.sfsMediator.SubmitGuestLogin ();
				}else{
					this.sfsMediator.Reconnect ();
				}
				
			},1500,false);
			this.userTracker.Reset ();
		}
	}
}
