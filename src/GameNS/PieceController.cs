/*
 * Owns the match's real pieces and a pool of 28 zombie pieces used as destination markers, and
 * reaches the sprite layer only through events on the context dispatcher. CreateZombies and
 * CreatePieces must run before the destination methods, which walk the zombie pool.
 * ShowDestinations moves pool entries onto given squares, and the Soft, Hard and Normalize methods
 * restyle them. It also decides from the session player whether the player slots and the board
 * must be flipped.
 */
using UnityEngine;
using System.Collections.Generic;
using CoreNS;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace GameNS {
	public class PieceController {
		/// <summary>
		/// Marker pool with indices -1 to -28; its size caps how many destinations can be shown at
		/// once.
		/// </summary>
		private List<Piece> listZombiePieces = new List<Piece>();
		private List<Piece> listPieces = new List<Piece>();

		[Inject]
		public IPlayerManager playerManager {get; set;}
		[Inject]
		public MatchLogic matchLogic {get; set;}
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher {get; set;}
		[Inject]
		public ISession session {get; set;}

		public PieceController(){

		}

		public void CreateZombies(){
			// Negative indices keep markers apart from real piece indices, which start at 0. Each
			// marker is created and hidden at once, so its sprite exists before it is needed.
			for (int i = -1;i >= -28;i--) {
				Piece zombiePiece = new Piece(i, null, null);
				listZombiePieces.Add(zombiePiece);
				dispatcher.Dispatch("CREATE_PIECE",zombiePiece);
				dispatcher.Dispatch("HIDE_PIECE",zombiePiece);
			}
		}

		public void CreatePieces(){
			for (int j = 0; j < playerManager.CountPlayers(); j ++){
				// Each player gets 16 pieces, indexed 0 to 15. Each piece is registered with
				// MatchLogic's board before its sprite is created and positioned.
				for (int i= 0 ; i < 16 ; i++){
					ChessPlayer player = playerManager.GetPlayer<ChessPlayer> (j);
					Piece piece = new Piece (i, player, matchLogic);
					player.pieces.Add (piece);
					listPieces.Add (piece);
				  matchLogic.SetPieceInPosition(piece);
					dispatcher.Dispatch ("CREATE_PIECE",piece);
					dispatcher.Dispatch ("POSITIONATE_PIECE",piece);
				}
			}
		}

		public void RestartLastMoveDoubleOpenPawn () {
			foreach (Piece piece in listPieces) {
				piece.lastMoveDoubleOpenPawn = false;
			}
		}

		/// <summary>
		/// True only when the session player is the second player and not the first. For example, a
		/// session player matching neither gives false.
		/// </summary>
		public bool InversePlayerPositions(){
			IPlayer firstPlayer = playerManager.GetPlayer(0);
			IPlayer secondPlayer = playerManager.GetPlayer(1);

			if(!firstPlayer.Equals(session.Player) && secondPlayer.Equals(session.Player))
				return true;

			return false;
		}

		/// <summary>
		/// True when "first player is white" equals "positions are inverted". For example, a local
		/// second player with a white first player gives true, and a local first player who is
		/// black also gives true.
		/// </summary>
		public bool InverseBoard(){
			bool inversePlayerPositions = InversePlayerPositions();
			if((matchLogic.whitePlayerIndex == playerManager.GetPlayer<ChessPlayer>(0).playerIndex) == inversePlayerPositions)
				return true;

			return false;
		}

		/// <summary>
		/// Only the target square is dispatched; listeners decide which selected piece moves there.
		/// </summary>
		public void MoveSelectedPiece(int column,int row){
			Destination destination = new Destination(column, row);
			dispatcher.Dispatch ("MOVE_BY_ZOMBIE", destination);
		}

		public void ProposePieces(){
			dispatcher.Dispatch("PROPOSE_PIECE");
		}

		public void UnselectAll(Piece keepPiece = null) {
			dispatcher.Dispatch ("UNSELECT_ALL", keepPiece);
		}

		/// <summary>
		/// Hides every marker first, so markers from the previous selection disappear. Destinations
		/// beyond the 28 pooled markers are not shown.
		/// </summary>
		public void ShowDestinations(List<int[]> destinations){
			HideDestinations();

			for(int i=0;i<destinations.Count&&i<listZombiePieces.Count;i++){
				Piece zombiePiece = listZombiePieces[i];
				// Each destination entry is read as column then row.
				zombiePiece.SetPosition(destinations[i][0],destinations[i][1]);
				dispatcher.Dispatch("SHOW_PIECE",zombiePiece);
			}
		}

		public void HideDestinations(){
			for(int i=0;i<listZombiePieces.Count;i++){
				Piece zombiePiece = listZombiePieces[i];
				dispatcher.Dispatch("HIDE_PIECE",zombiePiece);
			}
		}

		public void SoftDestinations(){
			for(int i=0;i<listZombiePieces.Count;i++){
				Piece zombiePiece = listZombiePieces[i];
				dispatcher.Dispatch("SOFT_DESTINATION",zombiePiece);
			}
		}

		/// <summary>
		/// Stops at the first marker on the destination square; if none matches, nothing is
		/// dispatched.
		/// </summary>
		public void HardDestination(Destination destination){
			for(int i=0;i<listZombiePieces.Count;i++){
				Piece zombiePiece = listZombiePieces[i];
				if(zombiePiece.column == destination.column && zombiePiece.row == destination.row){
					dispatcher.Dispatch("HARD_DESTINATION",zombiePiece);
					break;
				}
			}
		}

		public void NormalizeDestinations(){
			for(int i=0;i<listZombiePieces.Count;i++){
				Piece zombiePiece = listZombiePieces[i];
				dispatcher.Dispatch("NORMALIZE_DESTINATION",zombiePiece);
			}
		}
	}
	
}
