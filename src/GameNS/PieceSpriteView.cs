/*
 * Shows one chess piece as an NGUI sprite and turns mouse input into selection, dragging and move
 * actions. Pointer events from `UIEventListener` update the flags `selected`, `dragging`,
 * `instantDragging`, `secondSelection` and `mayMove`. A drop over a legal square queues a
 * `MoveAction`; any other drop animates the sprite back. Board squares and pixel positions convert
 * both ways through the `OFFSET_X`/`OFFSET_Y`/`SEPARATION` statics, which `InitConstants` resets,
 * and both directions flip when the board is inverted. Zombie pieces act as destination markers:
 * they get ghost sprites and tints, and pressing one asks `pieceController` to move the selected
 * piece to that square.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using GameNS;
using CoreNS;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;

namespace GameNS
{
	public class PieceSpriteView : View
	{
		/// <summary>
		/// Used both as the tween length and, times 1000, as millisecond delays elsewhere.
		/// </summary>
		public static float ANIMATION_TIME = 0.3f;
		/// <summary>
		/// Public and static, so every view shares it; `InitConstants` overwrites it with 93.5.
		/// </summary>
		public static float SEPARATION = 60;
		const float SCALE_SELECTED = 1.2f;
		const float SCALE_SELECTED_EXTRA = 1.8f;

		/// <summary>
		/// These starting values are replaced by `InitConstants` before any position math in this
		/// class.
		/// </summary>
		private static float OFFSET_X = 83;
		private static float OFFSET_Y = 70;

		private static float ANIMATION_DESTROY_TIME = 0.1f;
		private static float ANIMATION_SCALE_TIME = 0.15f;
		private static float ANIMATION_SCALE_PROPOSAL_TIME = 0.35f;

		public Piece piece;
		public PieceSpriteControllerView pieceSpriteController;

		public bool selected = false;
		private bool dragging = false;
		/// <summary>
		/// Set when a drag passes over a legal square. A later click then does not count as a
		/// deselecting second click.
		/// </summary>
		private bool instantDragging = false;
		/// <summary>
		/// Records whether the piece was already selected at mouse down, so only a second click on
		/// a selected piece unselects.
		/// </summary>
		private bool secondSelection = false;
		private bool mayMove = false;

		private bool isKing = false;
		/// <summary>
		/// Keeps `Positionate` from starting the fade-out again for a piece already killed.
		/// </summary>
		private bool isDead = false;

		[Inject]
		public IPlatformInfo platform { get; set; }

		[Inject]
		public MatchLogic matchLogic { get; set; }

		[Inject]
		public PieceController pieceController { get; set; }

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

		[Inject]
		public IActionProvider actionProvider { get; set; }

		[Inject]
		public ITurnManager turnManager { get; set; }

		[Inject]
		public IDesignManager designManager { get; set; }

		/// <summary>
		/// Child object that carries the press collider for zombie pieces; `Hide` and `Show` toggle
		/// it along with the sprite.
		/// </summary>
		private GameObject son;

		/// <summary>
		/// Constants are set before the drag component exists. `AddDragComponent` leaves an
		/// existing `UIDragObject` untouched.
		/// </summary>
		void Start ()
		{
			InitConstants ();
			AddDragComponent ();
		}

		/// <summary>
		/// The trigger collider matches the sprite's pixel size, so NGUI can deliver click, press,
		/// drag and hover to the handlers below.
		/// </summary>
		public void SetColliderAndEvents() {
			// Añade un colliders
			UISprite spr = this.gameObject.GetComponent<UISprite>();
			BoxCollider2D collider = this.gameObject.AddComponent<BoxCollider2D>();
			collider.size = new Vector2 (spr.width, spr.height);
			// Y además lo hace offset al origen 
			collider.offset = Vector2.zero;
			collider.isTrigger = true;

			// Set events
			UIEventListener.Get(this.gameObject).onClick = MyOnMouseClick;
			UIEventListener.Get(this.gameObject).onPress = MyOnPress;
			UIEventListener.Get(this.gameObject).onDrag = MyOnDrag;
			UIEventListener.Get(this.gameObject).onHover = MyOnHover;
		}

		public void SetPieceSpriteControllerView(PieceSpriteControllerView _pieceSpriteController) {
			pieceSpriteController = _pieceSpriteController;
		}

		/// <summary>
		/// The child widget sits three depth units above the sprite, and only presses are wired for
		/// it.
		/// </summary>
		public void SetZombieColliderAndEvents() {
			son = MySprite.newGameObject ("Son", gameObject);
			MySprite.setXY (son, 0, 0, -1);
			MySprite.setScaleXY (son, 1, 1, -1);

			UISprite spr = this.gameObject.GetComponent<UISprite>();

			UIWidget f = son.AddComponent<UIWidget>();
			f.width = spr.width;
			f.height = spr.height;
			f.depth = spr.depth + 3;

			BoxCollider2D collider = son.AddComponent<BoxCollider2D>();
			collider.size = new Vector2 (spr.width, spr.height);
			// Y además lo hace offset al origen 
			collider.offset = Vector2.zero;
			collider.isTrigger = true;

			UIEventListener.Get(son).onPress = MyOnPress;
		}
			
		public void StartMoving() {
			mayMove = true;
		}

		/// <summary>
		/// Zeroing drag movement before clearing `mayMove` leaves the sprite inert even if a drag
		/// is still in progress.
		/// </summary>
		public void StopMoving() {
			StopDrag ();
			dragging = false;
			mayMove = false;
		}

		public void MyOnPress(GameObject go, bool state) {
			if (state)
				this.MyOnMouseDown();
			else
				this.MyOnMouseUp();
		}

		public void MyOnHover(GameObject go, bool state) {
			if (state)
				this.MyOnMouseOver();
			else
				this.MyOnMouseOut();
		}

		/// <summary>
		/// Runs on every drag delta. All destinations are softened, then the square under the
		/// sprite is hardened if it is legal, so at most one marker is highlighted.
		/// </summary>
		public void MyOnDrag(GameObject go, Vector2 delta) {
			if (!turnManager.GetTurnPlayer().IsHuman())
				return;

			if (dragging) {
				pieceController.SoftDestinations();
				Destination destination = this.GetDestination();
				if (matchLogic.MayMovePiece(piece, destination)) {
					instantDragging = true;
					pieceController.HardDestination(destination);
				}
			}
		}

		/// <summary>
		/// If the extra 1.8 scale was applied, the sprite shrinks back to 1.2. A legal drop queues
		/// a move with the player's remaining seconds. Any other drop animates back without
		/// unselecting and resets the markers.
		/// </summary>
		public void MyOnMouseUp() {
			if (!turnManager.GetTurnPlayer().IsHuman())
				return;

			if (MySprite.getScaleX(gameObject) > SCALE_SELECTED)
				TweenScale.Begin (gameObject, ANIMATION_SCALE_TIME, new Vector3 (SCALE_SELECTED, SCALE_SELECTED));
			if (dragging) {
				Destination destination = this.GetDestination();
				if (matchLogic.MayMovePiece(piece, destination)) {
					MoveAction moveAction = MoveAction.Create(piece, destination, piece.player.seconds);
					actionProvider.AddAction(moveAction);
				} 
				else {
					this.Positionate(true, false);
					pieceController.NormalizeDestinations();
				}
				StopDrag();
				dragging = false;
			}
		}

		/// <summary>
		/// Ignored unless the turn player is human. A movable piece is selected at extra scale and
		/// starts dragging. A non-movable piece asks for proposals only when nothing is selected. A
		/// zombie forwards its own square as the target.
		/// </summary>
		public void MyOnMouseDown() {
			if (!turnManager.GetTurnPlayer().IsHuman())
				return;

			if (!piece.zombie) {
				if (mayMove) {
					pieceController.UnselectAll(piece);
					instantDragging = false;
					if (selected)
						secondSelection = true;
					else
						secondSelection = false;
					Select (true);
					dragging = true;
					dispatcher.Dispatch ("SET_MAX_INDEX", this.gameObject);
					StartDrag();
				} 
				else {
					if (!pieceSpriteController.IsTherePieceSelected ())
						pieceController.ProposePieces ();
				}
			}
			else {
				pieceController.MoveSelectedPiece(piece.column, piece.row);
			}
		}

		/// <summary>
		/// Unselects only on a click that meets three conditions: the piece is movable, it was
		/// already selected at mouse down, and it was not dragged onto a legal square.
		/// </summary>
		public void MyOnMouseClick(GameObject go) {
			if (!turnManager.GetTurnPlayer().IsHuman())
				return;

			if (mayMove && selected && !instantDragging && secondSelection) {
				Unselect(true);
				secondSelection = false;
			}
		}

		public void MyOnMouseOver() {
			if (!turnManager.GetTurnPlayer().IsHuman())
				return;
			
			if (!piece.zombie && mayMove) {
				MySprite.showHand ();
			}
		}

		/// <summary>
		/// Unlike the other handlers, this one has no human-turn check, so the hand cursor is
		/// hidden even during another player's turn.
		/// </summary>
		public void MyOnMouseOut() {
			if (!piece.zombie)
				MySprite.hideHand ();
		}

		public void PreEnableDragging() {
			GetComponent<UIDragObject> ().enabled = true;
		}

		public void PreDisableDragging() {
			GetComponent<UIDragObject> ().enabled = false;
		}

		/// <summary>
		/// Stops all movement, disables the drag component and animates a non-zombie piece back to
		/// its square. A piece held mid-drag at timeout returns home.
		/// </summary>
		public void EndTimeout() {
			mayMove = false;
			instantDragging = false;
			AuxStopDrag ();
			GetComponent<UIDragObject> ().enabled = false;
			if (piece != null && !piece.zombie)
				this.Positionate (true);
		}

		/// <summary>
		/// Adds and configures the drag component only when none exists. It starts enabled, but
		/// `dragMovement` stays as NGUI sets it until `StartDrag` or `StopDrag` changes it.
		/// </summary>
		private void AddDragComponent() {
			if (GetComponent<UIDragObject> () == null) {
				gameObject.AddComponent<UIDragObject> ();
				GetComponent<UIDragObject> ().target = transform;
				GetComponent<UIDragObject> ().dragEffect = UIDragObject.DragEffect.None;
				GetComponent<UIDragObject>().restrictWithinPanel = true;
				GetComponent<UIDragObject>().enabled = true;
			}
		}

		/// <summary>
		/// `dragMovement` scales movement per axis: one lets the sprite follow the pointer, zero
		/// keeps the component enabled but immobile.
		/// </summary>
		private void StartDrag() {
			if (GetComponent<UIDragObject> () != null)
				GetComponent<UIDragObject> ().dragMovement = Vector3.one;
		}

		private void StopDrag() {
			if (GetComponent<UIDragObject> () != null)
				GetComponent<UIDragObject> ().dragMovement = Vector3.zero;
		}

		/// <summary>
		/// Public wrapper so the mediator and `EndTimeout` can end a drag without touching
		/// `mayMove`.
		/// </summary>
		public void AuxStopDrag() {
			this.StopDrag ();
			dragging = false;
		}

		/// <summary>
		/// Checked against `MatchLogic` here as well, so an illegal zombie target queues nothing.
		/// </summary>
		public void MoveByZombie(int column, int row) {
			Destination destination = new Destination (column, row);
			if (this.matchLogic.MayMovePiece(this.piece, destination)) {
				MoveAction moveAction = MoveAction.Create(this.piece, destination, this.piece.player.seconds);
				actionProvider.AddAction(moveAction);
			}
		}

		/// <summary>
		/// A pulse of up to 1.2 scale and back to 1, skipped while a scale tween is enabled.
		/// </summary>
		public void Propose() {
			if (gameObject.GetComponent<TweenScale> () != null && gameObject.GetComponent<TweenScale> ().enabled)
				return;

			TweenScale sc = TweenScale.Begin(gameObject, ANIMATION_SCALE_PROPOSAL_TIME, new Vector3(SCALE_SELECTED, SCALE_SELECTED));
			sc.AddOnFinished(delegate() {
				TweenScale sc2 = TweenScale.Begin(gameObject, ANIMATION_SCALE_PROPOSAL_TIME, new Vector3(1, 1));
				sc2.AddOnFinished(delegate() {
					// Removing the finished tween component lets the guard above pass for the next
					// proposal.
					Destroy(gameObject.GetComponent<TweenScale>());
				});
			});
		
		}

		/// <summary>
		/// Inverse of `Positionate`. A sprite at (-135, -46.5) gives (187/93.5, 280.5/93.5) =
		/// column 2, row 3. On an inverted board a sprite at (146, 47.5) gives round(5.005) = 5 and
		/// round(4.005) = 4, flipped to 2 and 3. Rounding absorbs offsets under half a square.
		/// </summary>
		public Destination GetDestination() {
			float x = MySprite.getX(gameObject) - OFFSET_X;
			float y = MySprite.getY(gameObject) - OFFSET_Y;

			int column = (int) Mathf.Round(x / SEPARATION);
			int row = (int) Mathf.Round(y / SEPARATION);

			if (pieceController.InverseBoard()) {
				column = 7 - column;
				row = 7 - row;
			}

			return new Destination (column, row);
		}

		/// <summary>
		/// Called from `Start` and from every `Positionate`, so all views share and reset these
		/// statics.
		/// </summary>
		private void InitConstants() {
			OFFSET_X = -322;
			OFFSET_Y = -327;
			SEPARATION = 93.5f;
		}

		/// <summary>
		/// Fades alpha to 0 over 0.1 s; the GameObject itself is left in place.
		/// </summary>
		public void Destroy() {
			isDead = true;
			TweenAlpha.Begin (gameObject, ANIMATION_DESTROY_TIME, 0,0);
		}

		public void Hide() {
			MySprite.Hide (gameObject);
			if (null != son)
				MySprite.Deactivate (son);
		}

		/// <summary>
		/// The three destination states affect zombie markers only. They differ in alpha (0.3 soft,
		/// 0.7 hard, 0.5 normal) and in the first colour argument.
		/// </summary>
		public void SoftDestination() {
			if (piece.zombie) {
				MySprite.colorSprite (gameObject, 120, 255, 255, true);
				GetComponent<UISprite> ().alpha = 0.3f;
			}
		}

		public void HardDestination() {
			if (piece.zombie) {
				MySprite.colorSprite (gameObject, 0, 255, 255, true);
				GetComponent<UISprite> ().alpha = 0.7f;
			}
		}

		public void NormalizeDestination() {
			if (piece.zombie) {
				MySprite.colorSprite (gameObject, 0, 255, 255, true);
				GetComponent<UISprite> ().alpha = 0.5f;
			}
		}

		public void Show() {
			MySprite.Show (gameObject);
			if (null != son)
				MySprite.Activate (son);

			// Corner squares get the corner ghost, rotated by board orientation. Square (0,0)
			// turns 270 on a normal board and 90 on an inverted one.
			if (piece.zombie) {
				NormalizeDestination();

				// Niceties for being placed in the corners
				if (pieceController.InverseBoard()) {
					if (piece.column == 0 && piece.row == 0) {
						GetComponent<UISprite> ().spriteName = "ghost-corner";
						MySprite.setRotation (gameObject, 90);
					}
					else if (piece.column == 7 && piece.row == 0) {
						GetComponent<UISprite> ().spriteName = "ghost-corner";
						MySprite.setRotation (gameObject, 180);
					}
					else if (piece.column == 0 && piece.row == 7) {
						GetComponent<UISprite> ().spriteName = "ghost-corner";
						MySprite.setRotation (gameObject, 0);
					}
					else if (piece.column == 7 && piece.row == 7) {
						GetComponent<UISprite> ().spriteName = "ghost-corner";
						MySprite.setRotation (gameObject, 270);
					}
					else {
						GetComponent<UISprite> ().spriteName = "ghost-normal";
						MySprite.setRotation (gameObject, 0);
					}
				}
				else {
					if (piece.column == 0 && piece.row == 0) {
						GetComponent<UISprite> ().spriteName = "ghost-corner";
						MySprite.setRotation (gameObject, 270);
					}
					else if (piece.column == 7 && piece.row == 0) {
						GetComponent<UISprite> ().spriteName = "ghost-corner";
						MySprite.setRotation (gameObject, 0);
					}
					else if (piece.column == 0 && piece.row == 7) {
						GetComponent<UISprite> ().spriteName = "ghost-corner";
						MySprite.setRotation (gameObject, 180);
					}
					else if (piece.column == 7 && piece.row == 7) {
						GetComponent<UISprite> ().spriteName = "ghost-corner";
						MySprite.setRotation (gameObject, 90);
					}
					else {
						GetComponent<UISprite> ().spriteName = "ghost-normal";
						MySprite.setRotation (gameObject, 0);
					}
				}
			}
		}

		/// <summary>
		/// With true, it clears every selection through `pieceController` and hides destinations,
		/// without changing this view's flags directly. With false, it resets only this view,
		/// tweening back to scale 1 when the scale is above 1.05.
		/// </summary>
		public void Unselect(bool unselectAll = false) {
			if (unselectAll) {
				this.pieceController.UnselectAll(null);
				this.pieceController.HideDestinations ();
			}
			else {
				selected = false;
				if (MySprite.getScaleX (gameObject) > 1.05f)
					TweenScale.Begin (gameObject, ANIMATION_SCALE_TIME, new Vector3 (1, 1));
			}
		}

		/// <summary>
		/// Extra scale 1.8 applies only when the caller asks for it and the platform reports SD;
		/// otherwise the scale is 1.2.
		/// </summary>
		public void Select(bool extraScale) {
			selected = true;
			float scale;
			if (extraScale && this.platform.IsSD ())
				scale = SCALE_SELECTED_EXTRA;
			else
				scale = SCALE_SELECTED;
			TweenScale.Begin (gameObject, ANIMATION_SCALE_TIME, new Vector3 (scale, scale));

			List<int[]> possibleDestinations = matchLogic.GetAvailableDestinations (this.piece);

			pieceController.ShowDestinations(possibleDestinations);
		}

		/// <summary>
		/// Mirrors the point through the board centre plus a small shift: x' = -x + 11, y' = -y +
		/// 1. Square (0,0) at (-322, -327) maps to (333, 328).
		/// </summary>
		private Vector2 InversePosition(float x, float y) {
			if (pieceController.InverseBoard())
			{
				x = -x + 15f - 4f;
				y = -y + (2f + 0 - 1f);
			}

			return new Vector2 (x, y);
		}

		/// <summary>
		/// Square to pixels: column 2, row 3 gives (-322 + 187, -327 + 280.5) = (-135, -46.5)
		/// before inversion. The per-design pixel nudges are added after inversion, so they do not
		/// flip with the board.
		/// </summary>
		public void Positionate(bool withAnimation = false, bool unselectWhenFinished = false) {
			int column = piece.column;
			int row = piece.row;

			InitConstants ();

			float x = OFFSET_X + column * SEPARATION;
			float y = OFFSET_Y + row * SEPARATION;

			Vector2 pos = InversePosition (x, y);
			x = pos.x;
			y = pos.y;

			string design = designManager.GetActiveDesign ().Name;

			if (!piece.zombie) {
				if (design == "plastic_3d" || design == "stone_3d" || design == "wood_3d") {
					y += 5;
				}
				else if (design == "candy" || design == "wood") {
					y -= 1;
					x += 2;
				}
				else if (design == "elvish") {
					y += 1;
					x += 4;
				}
			}
			else {
				if (design == "elvish") {
					y += 1;
					x += 1;
				}
				else if (design == "marble") {
					x += 1;
				}
			}



			// The tween always lasts `ANIMATION_TIME`. With unselect requested, `Unselect(false)`
			// runs right after the tween begins.
			if (withAnimation) {
				float animationTime = ANIMATION_TIME * (Mathf.Abs(MySprite.getX(gameObject) - x) + Mathf.Abs(MySprite.getY(gameObject) - y)) / 300;
				animationTime = Mathf.Max (animationTime, ANIMATION_TIME / 4);
				animationTime = Mathf.Min (animationTime, ANIMATION_TIME);
				TweenPosition tp = TweenPosition.Begin (gameObject, ANIMATION_TIME, new Vector3 (x, y));
				if (unselectWhenFinished) {
					Unselect (false);
				}
			} 
			else {
				MySprite.setXY (gameObject, x, y, -1);
			}
			// A piece marked dead fades the first time it is positioned after death.
			if (piece.dead && !isDead)
				Destroy ();
		}

		/// <summary>
		/// Waits 300 ms, one move-tween length, before renaming "pawn" to "queen" in the sprite
		/// name.
		/// </summary>
		public void ToQueen() {
			MyTimer.setTimeout (delegate() {
				gameObject.GetComponent<UISprite>().spriteName = gameObject.GetComponent<UISprite>().spriteName.Replace("pawn", "queen");
			}, (int) (PieceSpriteView.ANIMATION_TIME * 1000), false);
		}

		/// <summary>
		/// Same rename as `ToQueen`, applied at once.
		/// </summary>
		public void ResyncToQueen() {
			gameObject.GetComponent<UISprite>().spriteName = gameObject.GetComponent<UISprite>().spriteName.Replace("pawn", "queen");
		}
	}
}
