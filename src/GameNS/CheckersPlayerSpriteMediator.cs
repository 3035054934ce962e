/*
 * Mediator for a single player sprite view; registration only calls the view's Init, and removal
 * does nothing.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace GameNS {
	public class CheckersPlayerSpriteMediator : EventMediator {
		
		[Inject]
		public ChessPlayerSpriteView view {get;set;}
		
		override public void OnRegister(){
			view.Init();
		}
		
		override public void OnRemove(){
			
		}
	}
}
