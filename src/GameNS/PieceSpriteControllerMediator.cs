/*
 * Bridges context events to PieceSpriteControllerView. CREATE_PIECE and SET_MAX_INDEX pass their
 * event data, a Piece and a GameObject, to the view. FORCE_MOVE and SIMULATE_MOVE trigger the
 * view's automatic moves. The four listeners are added on register and removed on removal in
 * matching pairs.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using CoreNS;

namespace GameNS
{
	public class PieceSpriteControllerMediator : EventMediator
	{
		[Inject]
		public PieceSpriteControllerView view {get; set;}
		
		override public void OnRegister(){
			dispatcher.AddListener("CREATE_PIECE",CreatePieceSprite);
			dispatcher.AddListener ("SET_MAX_INDEX",SetMaxIndex);
			dispatcher.AddListener ("FORCE_MOVE",ForceMove);
			dispatcher.AddListener ("SIMULATE_MOVE", SimulateAction);
		}
	
		override public void OnRemove(){
			dispatcher.RemoveListener("CREATE_PIECE",CreatePieceSprite);
			dispatcher.RemoveListener ("SET_MAX_INDEX",SetMaxIndex);
			dispatcher.RemoveListener ("FORCE_MOVE",ForceMove);
			dispatcher.RemoveListener ("SIMULATE_MOVE", SimulateAction);
		}
		
		private void SimulateAction(IEvent evt){
			view.SimulateAction();
		}
		
		private void ForceMove(IEvent evt){
			view.ForceMove();
		}

		private void CreatePieceSprite(IEvent evt){
			// PieceController dispatches CREATE_PIECE with a Piece; any other data would make this
			// cast throw.
			Piece piece = (Piece) evt.data;
			view.CreatePieceSprite(piece);
		}
			
		private void SetMaxIndex(IEvent evt){
			GameObject go = (GameObject) evt.data;
			view.SetMaxIndex(go);
		}
	} 
}
