/*
 * Drives one slot reel column of five symbol cells through a spin. StartSpin starts every cell
 * after a stagger delay and later marks the column as spinning. The frame's FixedUpdate calls
 * FixedUpdateMe each physics step, and FixedUpdateMe picks the render routine from the shared
 * state machine. As cells come back to RetrieveResultSymbol, they are filled with results from
 * lastSpinResult in arrival order. Once three results are placed, the frame lets the next column
 * take its results. When every cell reports stopped, the column tells the frame.
 */
using strange.extensions.mediation.impl;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace CoreNS {
	public class SlotsSymbolColumnView : View {
		public const string STATE_IDLE = "STATE_IDLE";
		public const string STATE_SPINNING = "SPINNING";
		public const string START_STOP_BOUNCE_SPIN = "START_STOP_BOUNCE_SPIN";

		/// <summary>
		/// Ordered top to bottom after Init; cells call back into this column through BindColumn.
		/// </summary>
		public List<SlotsSymbolCellView> symbols;
		[Inject]
		public SlotsStateMachine StateMachine { get; set; }

		/// <summary>
		/// Cells in the order they received result rows, so index 0 holds row 0 of this column's
		/// result.
		/// </summary>
		private List<SlotsSymbolCellView> resultSymbols = new List<SlotsSymbolCellView>();
		private SlotsSymbolFrameView symbolFrameView;
		private string animationState = STATE_IDLE;
		private SlotsSpinResult lastSpinResult;

		public int columnIndex=-1;

		/// <summary>
		/// Needs five children named Symbol Cell (1) to (5) under this object; Find returns null
		/// for a missing child and the following GetComponent call fails.
		/// </summary>
		public void Init() {
			symbols.Clear ();
			symbols.Add (gameObject.transform.Find ("Symbol Cell (1)").GetComponent<SlotsSymbolCellView> ());
			symbols.Add (gameObject.transform.Find ("Symbol Cell (2)").GetComponent<SlotsSymbolCellView> ());
			symbols.Add (gameObject.transform.Find ("Symbol Cell (3)").GetComponent<SlotsSymbolCellView> ());
			symbols.Add (gameObject.transform.Find ("Symbol Cell (4)").GetComponent<SlotsSymbolCellView> ());
			symbols.Add (gameObject.transform.Find ("Symbol Cell (5)").GetComponent<SlotsSymbolCellView> ());

			symbols.ForEach ( delegate(SlotsSymbolCellView symbol) {
				MySprite.setX(symbol, 0F,-1F);
			});



			for (int i = 0; i < symbols.Count; i++) {

				// Stacks the cells 150 apart from the top: cell 1 at 300, then 150, 0, -150, -300.
				MySprite.setY(symbols[i],300 - (i * 150),-1F);

			}

			symbols.ForEach (delegate(SlotsSymbolCellView symbol) {
				symbol.BindColumn (this);
			});


		}

		public void BindSymbolFrame(SlotsSymbolFrameView symbolFrameView, int columnIndex) {
			this.symbolFrameView = symbolFrameView;
			this.columnIndex = columnIndex;
		}

		/// <summary>
		/// The position is an index into resultSymbols, so it counts result rows in the order they
		/// arrived, not screen slots.
		/// </summary>
		public void AninateSymbolOnPosition(int symbolPositionIndex) {
			if (symbolPositionIndex >= resultSymbols.Count) {
				return;
			}
			
			resultSymbols [symbolPositionIndex].AnimateSymbol ();
		}

		/// <summary>
		/// The second filter keeps cells with result index 0 to 2; IndexOf gives -1 for a cell that
		/// holds no result, and -1 also passes.
		/// </summary>
		public void AnimateAllScatters() {
			symbols
				.FindAll( (symbol) => symbol.Symbol().IsScatter() )
				.FindAll( (symbol) => resultSymbols.IndexOf(symbol) < 3 )
				.ForEach( (symbol) => symbol.AnimateSymbol() );
		}

		public void AnimateAllBonus() {
			symbols
				.FindAll( (symbol) => symbol.Symbol().IsBonus() )
				.FindAll( (symbol) => resultSymbols.IndexOf(symbol) < 3 )
				.ForEach( (symbol) => symbol.AnimateSymbol() );
		}

		/// <summary>
		/// Keeps stepping the cells while the machine is in SPIN/START_SPIN after the spin-up
		/// delay, and steps the stopping motion in SPIN/STOPPING_SPIN until the bounce begins.
		/// </summary>
		public void FixedUpdateMe(){
			if (this.StateMachine.isOnState ("SPIN", "START_SPIN") && animationState == STATE_SPINNING) {
				RenderStepSpinning();

			}


			if (this.StateMachine.isOnState("SPIN", "STOPPING_SPIN")  &&  animationState != START_STOP_BOUNCE_SPIN) {
				RenderStoppingSpinning();
			}

		}

		/// <summary>
		/// Example for the third column (delay 400, animation 200): the cells start at 400 ms and
		/// STATE_SPINNING is set at 601 ms, so the spinning render waits until the start animation
		/// is done.
		/// </summary>
		public void StartSpin(int animationMillis, int delayMillis) {
			resultSymbols.Clear ();
			animationState = STATE_IDLE;
			MyTimer.setTimeout (delegate () {
				symbols.ForEach( delegate(SlotsSymbolCellView symbol) {
					symbol.StartSpin(animationMillis);
				});
			}, delayMillis, false);

			MyTimer.setTimeout (delegate () {
				animationState = STATE_SPINNING;
			}, delayMillis + animationMillis + 1, false);
		}

		public void StartStoppingSpin(SlotsSpinResult spinResult) {
			lastSpinResult = spinResult;
		}

		/// <summary>
		/// Runs only once per stop because of the state guard, and needs at least one result cell,
		/// since resultSymbols[0] is read directly.
		/// </summary>
		public void StartStopBoundAnimation() {

			if (animationState == START_STOP_BOUNCE_SPIN)
				return;

			int delayMillis = 200;
			List<int> deltaY = new List<int>() {
				-150,
				0,
				+150,
				+300,
				-300
			};

			animationState = START_STOP_BOUNCE_SPIN;
			// The bounce offsets are assigned by walking upward from the first result cell and
			// wrapping around. If that cell is at index 2, cells 2, 1, 0, 4, 3 get -150, 0, +150,
			// +300, -300.
			int resultSymbolIndex = symbols.IndexOf (resultSymbols [0]);

			for (int i = 0; i < symbols.Count; i++) {

                int currentIndex = resultSymbolIndex - i;

				if(currentIndex < 0) {
					currentIndex += symbols.Count;
				}

				symbols[currentIndex].StartStopBoundAnimation(deltaY[i], delayMillis);
			}
		}

		public void OnAllSymbolCellsStopped() {
			symbolFrameView.TriggerColumnStopped ();
		}

		/// <summary>
		/// Every returning cell first gets a random symbol. It takes a real result only during
		/// STOPPING_SPIN, only once the frame allows this column, and only once per cell.
		/// </summary>
		public void RetrieveResultSymbol(SlotsSymbolCellView symbolCellView) {
			symbolCellView.BindSymbol (SlotsSymbol.Random ());

			if (!this.StateMachine.isOnState ("SPIN", "STOPPING_SPIN")) {
				return;
			}

			if (!symbolFrameView.CanColumnShowResult (this)) {
				return;
			}

			if (resultSymbols.Contains (symbolCellView)) {
				return;
			}
			// The next row is the number already placed. The first eligible cell gets row 0, the
			// second row 1, and so on.
			var resultSymbolIndex = resultSymbols.Count;
			SlotsSymbol resultSymbol = this.lastSpinResult.FindSymbol(columnIndex,resultSymbolIndex);

			resultSymbols.Add (symbolCellView);
			symbolCellView.BindSymbol(resultSymbol);

			// After the third result, the frame moves its gate past this column, which lets the
			// next column start taking results.
			if (resultSymbols.Count > 2) {
				symbolFrameView.AddColumnWithResult (this);
			}
		}

		/// <summary>
		/// True only for the cell that received row 0.
		/// </summary>
		public bool IsBottomInputResult(SlotsSymbolCellView cellView) {
			int symbolPositionIndex = resultSymbols.IndexOf (cellView);
			if (symbolPositionIndex == 0) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sorts the cells by Y, highest first, so the cells step from top to bottom each frame.
		/// </summary>
		private void RenderStepSpinning() {
			List<SlotsSymbolCellView> symbolsOrdered = new List<SlotsSymbolCellView>();
			symbolsOrdered.AddRange (symbols);
			symbolsOrdered.Sort (delegate(SlotsSymbolCellView A, SlotsSymbolCellView B) {
                float positionA = MySprite.getY(A);
                float positionB=MySprite.getY(B);

				if (positionA > positionB) {
					return -1;
				} else if (positionA < positionB) {
								return 1;
							}
				return 0;
			});

			symbolsOrdered.ForEach (delegate(SlotsSymbolCellView symbol) {
				symbol.RenderStepSpinnig();
			});
		}

		private void RenderStoppingSpinning() {
			List<SlotsSymbolCellView> symbolsOrdered = new List<SlotsSymbolCellView>();
			symbolsOrdered.AddRange (symbols);
			symbolsOrdered.Sort (delegate(SlotsSymbolCellView A, SlotsSymbolCellView B) {

				float positionA = MySprite.getY(A);
                float positionB=MySprite.getY(B);

                if (positionA > positionB) {
					return -1;
				} else if (positionA < positionB) {
					return 1;
				}
				return 0;
			});

			// Until a first result has been placed, the column keeps the normal spinning motion
			// even while stopping.
			if (resultSymbols.Count == 0) {
				symbolsOrdered.ForEach (delegate(SlotsSymbolCellView symbol) {
					symbol.RenderStepSpinnig ();
				});
			} else {
				symbolsOrdered.ForEach (delegate(SlotsSymbolCellView symbol) {
					symbol.RenderStepStoppingSpin ();
				});

			}
		}
	}
}
