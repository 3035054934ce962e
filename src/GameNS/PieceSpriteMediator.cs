/*
 * Relays board events from the event dispatcher to one piece sprite view, so each view reacts only
 * to events meant for it. Most handlers compare the event's data with `view.piece` and ignore the
 * event when it names another piece. A few handlers (`EndTimeout`, `PreDisableMove`, `SetPiece`,
 * `StopMoving`) act on every view whatever the data. The handlers for enabling moves and for
 * proposals also ask `MatchLogic` and the turn manager before touching the view. The mediator
 * keeps no state of its own; all state lives in the injected view.
 */
using UnityEngine;
using GameNS;
using CoreNS;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;

namespace GameNS
{
	public class PieceSpriteMediator : EventMediator
	{
		[Inject]
		public PieceSpriteView view { get; set; }

		[Inject]
		public MatchLogic matchLogic { get; set; }

		[Inject]
		public ITurnManager turnManager { get; set; }

		/// <summary>
		/// Subscribes to twenty event names by string; a name spelled differently at the
		/// dispatching side would simply never reach these handlers.
		/// </summary>
		public override void OnRegister()
		{
			dispatcher.AddListener("POSITIONATE_PIECE", Positionate);
			dispatcher.AddListener("HIDE_PIECE", Hide);
			dispatcher.AddListener("SHOW_PIECE", Show);
			dispatcher.AddListener("START_MOVING", StartMoving);
			dispatcher.AddListener("STOP_MOVING", StopMoving);
			dispatcher.AddListener("MOVE_PIECE", Move);
			dispatcher.AddListener("UNSELECT_ALL", UnselectAll);
			dispatcher.AddListener("MOVE_BY_ZOMBIE", MoveByZombie);
			dispatcher.AddListener("PROPOSE_PIECE", ProposePiece);
			dispatcher.AddListener("KILL_PIECE", KillPiece);
			dispatcher.AddListener("SET_PIECE", SetPiece);
			dispatcher.AddListener("PREENABLE_MOVE", PreEnableMove);
			dispatcher.AddListener("PREDISABLE_MOVE", PreDisableMove);
			dispatcher.AddListener("AUX_DRAG", AuxStopDrag);
			dispatcher.AddListener("TO_QUEEN", ToQueen);
			dispatcher.AddListener("SOFT_DESTINATION", SoftDestination);
			dispatcher.AddListener("HARD_DESTINATION", HardDestination);
			dispatcher.AddListener("NORMALIZE_DESTINATION", NormalizeDestination);
			dispatcher.AddListener("END_TIMEOUT", EndTimeout);
			dispatcher.AddListener("RESYNC_TO_QUEEN", ResyncToQueen);
		}

		/// <summary>
		/// Removes the same twenty name/handler pairs added in `OnRegister`. A listener added there
		/// without a matching removal here would stay registered after the mediator goes away.
		/// </summary>
		public override void OnRemove()
		{
			dispatcher.RemoveListener("POSITIONATE_PIECE", Positionate);
			dispatcher.RemoveListener("HIDE_PIECE", Hide);
			dispatcher.RemoveListener("SHOW_PIECE", Show);
			dispatcher.RemoveListener("START_MOVING", StartMoving);
			dispatcher.RemoveListener("STOP_MOVING", StopMoving);
			dispatcher.RemoveListener("MOVE_PIECE", Move);
			dispatcher.RemoveListener("UNSELECT_ALL", UnselectAll);
			dispatcher.RemoveListener("MOVE_BY_ZOMBIE", MoveByZombie);
			dispatcher.RemoveListener("PROPOSE_PIECE", ProposePiece);
			dispatcher.RemoveListener("KILL_PIECE", KillPiece);
			dispatcher.RemoveListener("SET_PIECE", SetPiece);
			dispatcher.RemoveListener("PREENABLE_MOVE", PreEnableMove);
			dispatcher.RemoveListener("PREDISABLE_MOVE", PreDisableMove);
			dispatcher.RemoveListener("AUX_DRAG", AuxStopDrag);
			dispatcher.RemoveListener("TO_QUEEN", ToQueen);
			dispatcher.RemoveListener("SOFT_DESTINATION", SoftDestination);
			dispatcher.RemoveListener("HARD_DESTINATION", HardDestination);
			dispatcher.RemoveListener("NORMALIZE_DESTINATION", NormalizeDestination);
			dispatcher.RemoveListener("END_TIMEOUT", EndTimeout);
			dispatcher.RemoveListener("RESYNC_TO_QUEEN", ResyncToQueen);
		}

		/// <summary>
		/// Takes a list of pieces rather than one. It swaps this view to a queen sprite
		/// immediately, without the delay that `ToQueen` uses.
		/// </summary>
		private void ResyncToQueen(IEvent evt) {
			List<Piece> pieces = (List<Piece>) evt.data;
			foreach (Piece p in pieces) {
				if (view.piece == p)
					view.ResyncToQueen();
			}
		}

		/// <summary>
		/// Ignores the event data, so every view ends its timeout handling together.
		/// </summary>
		private void EndTimeout(IEvent evt) {
			view.EndTimeout ();
		}

		private void NormalizeDestination(IEvent evt) {
			Piece p = (Piece) evt.data;
			if (view.piece == p) 
				view.NormalizeDestination ();
		}

		private void HardDestination(IEvent evt) {
			Piece p = (Piece) evt.data;
			if (view.piece == p) 
				view.HardDestination ();
		}

		private void SoftDestination(IEvent evt) {
			Piece p = (Piece) evt.data;
			if (view.piece == p) 
				view.SoftDestination ();
		}

		private void ToQueen(IEvent evt) {
			Piece p = (Piece) evt.data;
			if (view.piece == p) 
				view.ToQueen ();
		}

		/// <summary>
		/// When the data carries a piece, only that piece's view stops dragging.
		/// </summary>
		private void AuxStopDrag(IEvent evt) {
			if (evt == null || evt.data == null) {
				view.AuxStopDrag ();
			}
			Piece p = (Piece) evt.data;
			if (view.piece == p) 
				view.AuxStopDrag ();
		}

		/// <summary>
		/// Enabling the drag component needs four things: the piece has a player, that player is
		/// the one in the event data, the piece is not a zombie, and `MatchLogic` allows it to
		/// move.
		/// </summary>
		private void PreEnableMove(IEvent evt) {
			ChessPlayer player = (ChessPlayer) evt.data;
			if (view.piece.player != null && view.piece.player == player && !view.piece.zombie && matchLogic.MayMovePiece (view.piece)) {
				view.PreEnableDragging ();
			}
		}

		/// <summary>
		/// Runs on every view, whatever the event data.
		/// </summary>
		private void PreDisableMove(IEvent evt) {
			view.PreDisableDragging ();
		}

		/// <summary>
		/// Snaps every view to its piece's current square without animation or unselecting; the
		/// event data is not read.
		/// </summary>
		private void SetPiece(IEvent evt) {
			view.Positionate(false, false);
		}

		private void KillPiece(IEvent evt) {
			Piece p = (Piece) evt.data;
			if (view.piece == p)
				view.Destroy ();
		}

		/// <summary>
		/// Inverted filter: the piece in the data is the one that stays selected, and every other
		/// view unselects. `Unselect(false)` only resets local scale and state. `Unselect(true)`
		/// would call back into `pieceController.UnselectAll`.
		/// </summary>
		private void UnselectAll(IEvent evt) {
			Piece p = (Piece) evt.data;
			if (view.piece != p)
				view.Unselect (false);
		}

		private void Positionate(IEvent evt) {
			Piece p = (Piece) evt.data;
			if (view.piece == p)
				view.Positionate ();
		}

		/// <summary>
		/// The moved piece animates at once and unselects. A rook carried by the move starts
		/// `ANIMATION_TIME` × 1000 = 300 ms later, after the first piece's tween has had its full
		/// duration.
		/// </summary>
		private void Move(IEvent evt) {
			ChessMove move = (ChessMove)evt.data;
			if (view.piece == move.piece) {
				view.Positionate(true, true);
			}
			else if (move.rook != null && view.piece == move.rook) {
				MyTimer.setTimeout (delegate() {
					view.Positionate(true, true);
				}, (int)(PieceSpriteView.ANIMATION_TIME * 1000), false);
			}
		}

		private void Hide(IEvent evt) {
			Piece p = (Piece)evt.data;
			if (view.piece == p)
				view.Hide ();
		}

		/// <summary>
		/// Repositioning right after showing places a reappearing sprite on its piece's current
		/// square.
		/// </summary>
		private void Show(IEvent evt) {
			Piece p = (Piece)evt.data;
			if (view.piece == p) {
				view.Show();
				view.Positionate();
			}
		}

		/// <summary>
		/// Uses the same four conditions as `PreEnableMove`, but sets the view's `mayMove` flag
		/// instead of enabling the drag component.
		/// </summary>
		private void StartMoving(IEvent evt) {
			ChessPlayer player = (ChessPlayer) evt.data;
			if (view.piece.player != null && view.piece.player == player && !view.piece.zombie && matchLogic.MayMovePiece (view.piece)) {
				view.StartMoving ();
			}
		}

		private void StopMoving(IEvent evt) {
			view.StopMoving ();
		}

		/// <summary>
		/// Only the currently selected view reacts. It tries to move its own piece to the column
		/// and row carried in the event.
		/// </summary>
		private void MoveByZombie(IEvent evt) {
			Destination destination = (Destination) evt.data;
			if (view.selected)
				view.MoveByZombie (destination.column, destination.row);
		}

		/// <summary>
		/// Ignores the event data and compares against the turn player from `turnManager`. Only the
		/// current player's movable, non-zombie pieces pulse.
		/// </summary>
		private void ProposePiece(IEvent evt) {
			ChessPlayer turnPlayer = turnManager.GetTurnPlayer<ChessPlayer> ();
			if (!view.piece.zombie && view.piece.player == turnPlayer && matchLogic.MayMovePiece (view.piece)) {
				view.Propose ();
			}
		}
	}
}
