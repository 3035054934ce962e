/*
 * Mediator that calls the custom-match view's Init on registration and clears its very-hard
 * polling interval on removal.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using CoreNS;

namespace GameNS
{
	public class ChessCustomMatchOfflineMediator : EventMediator
	{
		
		[Inject]
		public ChessCustomMatchOffline view {get; set;}
				
		override public void OnRegister(){
			view.Init();
		}
		
		override public void OnRemove(){
			MyTimer.clearInterval(view.veryHardId);
		}
	}
}
