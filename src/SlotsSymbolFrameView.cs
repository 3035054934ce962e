/*
 * Coordinates all reel columns. It staggers their spin start and passes the spin result to each
 * one. It also gates which column may take results, so results appear left to right. When the last
 * column stops it notifies the controller, and it forwards each physics step to every column.
 */
using System;
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace CoreNS
{
	public class SlotsSymbolFrameView : View
	{
		public const int ANIMATION_MILLIS = 200;

		public List<SlotsSymbolColumnView> columns;

		[Inject]
		public SlotsViewContainer ViewContainer { get; set; }

		[Inject]
		public SlotsController SlotsController { get; set; }

		[Inject]
		public SlotsPrizeAnimator PrizeAnimator { get; set; }

		[Inject]
		public SlotsConsoleStatus ConsoleStatus { get; set; }

		[Inject]
		public IFXManager FxManager { get; set; }

		[Inject]
		public SlotsSoundManager SoundManager { get; set; }

		[Inject]
		public IPlatformInfo PlatformInfo{ get; set; }

		/// <summary>
		/// Highest column index currently allowed to place results; each column that finishes three
		/// results moves it to its own index plus one.
		/// </summary>
		private int nextColumnIndexToShowResult;
		/// <summary>
		/// Reset per spin; compared against the column count to detect the last stop.
		/// </summary>
		private int stoppedColumns;
		private AudioClip stopLineSound;

		public void Init() {
			stopLineSound = MyResources.Load<AudioClip>("Stop Spin");
			ViewContainer.SlotsSymbolFrame = this;

			for (var i = 0; i < columns.Count; i++) {
				columns [i].BindSymbolFrame (this, i);
			}

			// Deferred so the columns' own Init, which builds their symbol lists, has run before
			// cells are bound.
			MyTimer.Defer (() => InitialSymbolRandom ());
		}

		public void StartSpin () {
			nextColumnIndexToShowResult = 0;
			stoppedColumns = 0;

			for (var i = 0; i < columns.Count; i++) {
				// Column i starts i × 200 ms later: 0, 200, 400 ms and so on.
				columns [i].StartSpin(ANIMATION_MILLIS, i * ANIMATION_MILLIS);
			}
		}
		
		public void ReceiveSpinResult (SlotsSpinResult result) {
			columns.ForEach (delegate(SlotsSymbolColumnView column) {
				column.StartStoppingSpin(result);
			});
		}

		/// <summary>
		/// Example: with the gate at 1, columns 0 and 1 may place results, column 2 must wait.
		/// </summary>
		public bool CanColumnShowResult(SlotsSymbolColumnView columnView) {
			return nextColumnIndexToShowResult >= columns.IndexOf (columnView);
		}
		
		public void AddColumnWithResult(SlotsSymbolColumnView columnView) {
			if (CanColumnShowResult (columnView)) {
				nextColumnIndexToShowResult = columns.IndexOf (columnView) + 1;
			}

		}
		
		public void TriggerColumnStopped () {
			if (!PlatformInfo.IsAndroid()) {
				FxManager.Play(stopLineSound, 1f, false, false, 0f);
			}
			stoppedColumns++;
			// The controller is notified once, on the stop that makes the count equal the column
			// count.
			if (stoppedColumns == columns.Count) {
				this.SlotsController.AllColumnsStopped();
			}
		}

		public void ShowPrizeLineAnimation(SlotsSpinPrize spinPrize, SlotsSpinResult spinResult, Action onFinish = null) {

			// During auto spin the animator is told not to add the prize to the balance.
			bool addPrizeToBalance = !ConsoleStatus.AutoSpin;
			PrizeAnimator.AnimateAll (spinPrize, addPrizeToBalance);
			ViewContainer.prizeBannerView.ShowPrize (spinResult.betPrize.Amount, spinResult.betPerline, spinPrize.HasJackpot, onFinish);
		}

		private void FixedUpdate() {

			columns.ForEach (delegate(SlotsSymbolColumnView column) {
				column.FixedUpdateMe();
			});

		}



		private void InitialSymbolRandom() {
			var random = new System.Random((int)DateTime.Now.Ticks);
			// Fifteen entries in shuffled order: twelve fixed ids plus three random ids from 1 to
			// 8. Three are used per column.
			var symbols  = new List<string> { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", random.Next(1,9).ToString(), random.Next(1,9).ToString(), random.Next(1,9).ToString()};
			var ramdomSymbols = symbols.OrderBy(a => Guid.NewGuid()).ToList();

			var count = 0;
			columns.ForEach (delegate(SlotsSymbolColumnView colum) {

				// Only cells 1 to 3 of each column, the middle three of the five, get an initial
				// symbol.
				for (int i =1; i<4; i++){
					colum.symbols[i].BindSymbol(new SlotsSymbol(ramdomSymbols[count]));
					count++;
				}
			});

		}
	
	}



}
