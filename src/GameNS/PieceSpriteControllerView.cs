/*
 * Creates the sprites for pieces and destination markers and performs automatic moves.
 * CreatePieceSprite picks atlas, sprite name and depth from whether the piece is a marker and from
 * its colour and type. Only real pieces go into list, which IsTherePieceSelected and ForceMove
 * scan. ForceMove finishes the current player's turn, first from a selected piece and otherwise
 * through MatchLogic.CPUMove, and queues the result as a MoveAction. SimulateAction asks CPUMove
 * the same way but passes the move to AddSimulateAction.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using CoreNS;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace GameNS
{
	public class PieceSpriteControllerView : View
	{
		public const string GHOST_SPRITENAME = "ghost-normal"; 
		public const string GHOST_SPRITENAME_CORNER = "ghost-corner"; 

		public UIAtlas layoutAtlas;
		public UIAtlas gameAtlas;
		/// <summary>
		/// Real pieces only; markers are never added, so the selection checks ignore them.
		/// </summary>
		public List<PieceSpriteView> list = new List<PieceSpriteView>();
		public ChessPlayerSpriteControllerView checkersPlayerSpriteController;
		
		[Inject]
		public MatchLogic matchLogic {get; set;}

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher {get; set;}
		
		[Inject]
		public IActionProvider actionProvider {get;set;}
		
		[Inject]
		public ITurnManager turnManager {get; set;}
		
		public PieceSpriteView CreatePieceSprite(Piece piece){		
			
			// Pieces are drawn two levels above this widget and markers one, so markers appear
			// under pieces; SetMaxIndex later lifts one piece a further level.
			int depth = gameObject.GetComponent<UIWidget>().depth+2;
			
			string spriteName;
			UIAtlas atlas;
			
			if(piece.zombie){
				spriteName = GHOST_SPRITENAME;
				depth--;
				atlas = gameAtlas;
			}
			else if(piece.player.playerIndex == matchLogic.whitePlayerIndex){
				spriteName = "pieces-white-";
				atlas = layoutAtlas;
			}
			else{
				spriteName = "pieces-black-";
				atlas = layoutAtlas;
			}
			
			// The type suffix is appended to whichever prefix was chosen; a type outside these six
			// leaves the name unchanged.
			if(piece.type == "BISHOP"){
				spriteName += "bishop";
			}
			else if(piece.type == "KING"){
				spriteName += "king";
			}
			else if(piece.type == "KNIGHT"){
				spriteName += "knight";
			}
			else if(piece.type == "PAWN"){
				spriteName += "pawn";
			}
			else if(piece.type  == "QUEEN"){
				spriteName += "queen";
			}
			else if(piece.type == "ROOK"){
				spriteName += "tower";
			}
			
			GameObject newSprite = MySprite.newUISprite(
				"Piece "+piece.pieceIndex,
				gameObject,
				atlas,
				spriteName
				,depth
				);
			newSprite.GetComponent<UIWidget>().pivot = UIWidget.Pivot.Center;
			
			PieceSpriteView pieceSpriteView = newSprite.AddComponent<PieceSpriteView>();
			pieceSpriteView.piece = piece;
			
			// Only real pieces get the normal collider, a reference back to this controller and a
			// place in list. Markers are tinted, set to half alpha and given their own collider
			// events instead.
			if(!piece.zombie){
				pieceSpriteView.SetColliderAndEvents();  
				pieceSpriteView.SetPieceSpriteControllerView(this);
				list.Add(pieceSpriteView);
			}
			else{
				newSprite.colorSprite(0,255,255);
				pieceSpriteView.GetComponent<UISprite>().alpha = 0.5f;
				pieceSpriteView.SetZombieColliderAndEvents();
			}
			
			return pieceSpriteView;
		}

		/// <summary>
		/// Resets every real piece sprite under this object to the base depth, then puts pieceGO
		/// one above it, so that piece draws over all others. Markers keep their lower depth.
		/// </summary>
		public void SetMaxIndex(GameObject pieceGO){
			Transform[] childrens = gameObject.GetComponentsInChildren<Transform>();
			int depth = gameObject.GetComponent<UIWidget>().depth+2;
			
			foreach(Transform children in childrens){
				if(null != children.gameObject.GetComponent<UISprite>()){
					PieceSpriteView pieceSpriteView = children.gameObject.GetComponent<PieceSpriteView>();
					if(null != pieceSpriteView && null != pieceSpriteView.piece&&!pieceSpriteView.piece.zombie){
						children.gameObject.GetComponent<UISprite>().depth = depth;
					}
				}
			}
			pieceGO.GetComponent<UISprite>().depth = depth+1;
		}
		
		public bool IsTherePieceSelected(){
			foreach(PieceSpriteView pieceSpriteView in list){
				if(pieceSpriteView.selected){
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Tries three options in order. First, a selected piece whose current destination
		/// MatchLogic accepts is released through MyOnMouseUp. Next, a selected piece with any
		/// legal destination is moved to the first one. Otherwise the CPU chooses the move. Each
		/// early return skips the CPU path.
		/// </summary>
		public void ForceMove(){
			ChessPlayer player = turnManager.GetTurnPlayer<ChessPlayer>();
			
			foreach(PieceSpriteView pieceSpriteView in list){//una ficha está seleccionada pero no ha elegido destino y debemos forzar el movimiento
				if(pieceSpriteView.selected){
					Destination destination = pieceSpriteView.GetDestination();
					if(matchLogic.MayMovePiece(pieceSpriteView.piece,destination)){
						pieceSpriteView.MyOnMouseUp();
						
						MyTrace.Trace("Tiro forzado con destino ya elegido");
						
						return;
					}
					else{//está seleccionada, pero no tiene un destino adecuado después de unos ciertos milisegundos, por lo que nos ocupamos de ello
						List<int[]> availableDestinations = matchLogic.GetAvailableDestinations(pieceSpriteView.piece);
						if(availableDestinations.Count>0){
							// The first entry of the available list is used as is, so which square
							// is forced depends on MatchLogic's ordering.
							Destination singleDestination = new Destination(availableDestinations[0][0],availableDestinations[0][1]);
							MoveAction moveAction = MoveAction.Create(pieceSpriteView.piece,singleDestination,player.seconds);
							MyTrace.Trace("Tiro forzado con ficha ya elegida");
							actionProvider.AddAction(moveAction);
							dispatcher.Dispatch("AUX_DRAG",pieceSpriteView.piece);
							return;
						}
					}
				}
			}
			
			// Converts 0 to 63 square indices to column and row, with row counting down from 7.
			// For example, from 12 gives column 12%8 = 4 and row 7-(12-4)/8 = 6, and 63 gives
			// column 7, row 0.
			System.Action<cgSimpleMove> call = delegate(cgSimpleMove simpleMove){
				int origPos = simpleMove.from;
				int destPos = simpleMove.to;
				
				int origColumn = origPos%8;
				int origRow = 7-(origPos - origColumn)/8;
				int destColumn = destPos%8;
				int destRow = 7-(destPos - destColumn)/8;
				
				MoveAction moveAction = MoveAction.Create(origColumn,origRow,destColumn,destRow,player.seconds);
				actionProvider.AddAction(moveAction);
			};
			
			// The MoveAction is queued only when CPUMove invokes call, whereas AUX_DRAG is
			// dispatched as soon as CPUMove returns.
			matchLogic.CPUMove(player,call);
			dispatcher.Dispatch("AUX_DRAG");
		}
		
		public void SimulateAction(){
			ChessPlayer player = turnManager.GetTurnPlayer<ChessPlayer>();
			
			System.Action<cgSimpleMove> call = delegate(cgSimpleMove simpleMove){
				int origPos = simpleMove.from;
				int destPos = simpleMove.to;
				
				int origColumn = origPos%8;
				int origRow = 7-(origPos - origColumn)/8;
				int destColumn = destPos%8;
				int destRow = 7-(destPos - destColumn)/8;
				
				MoveAction moveAction = MoveAction.Create(origColumn,origRow,destColumn,destRow,player.seconds);
				// Same conversion as in ForceMove, but the move goes to AddSimulateAction together
				// with the player, not to the normal action queue.
				actionProvider.AddSimulateAction(moveAction,player);
			};
			
			matchLogic.CPUMove(player,call);
		}
	}
	
}
