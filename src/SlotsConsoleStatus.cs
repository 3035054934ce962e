/*
 * Holds the console settings (lines, bet, auto spin and fast spin) and the last prize, and
 * announces each change through the injected dispatcher with one of two SlotsVenueEvents keys.
 * Apart from Venue, values change only through its methods. Line steps stay within 1 to MAX_LINES,
 * and bets step through a fixed table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.dispatcher.api;
using strange.extensions.context.api;

namespace CoreNS
{
	public class SlotsConsoleStatus
	{
		private const int MAX_LINES = 30;
		private const int MIN_BET = 10;
		/// <summary>
		/// Allowed bets in order; currentBetIndex points into this list, and its default of 0
		/// matches MIN_BET.
		/// </summary>
		private static readonly List<int> BETS = new List<int> { 10, 25, 100, 250, 1000 };


		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher dispatcher{ get; set;}
		

		private int currentBetIndex;

		public SlotsConsoleStatus()
		{
			//ConfiguraciÃ³n de default
			LastPrize = -1;
			// The constructor sets properties directly and dispatches nothing, because the
			// injected dispatcher is not yet assigned during construction.
			Lines = MAX_LINES;
			Bet = MIN_BET;
			AutoSpin = false;
			FastSpin = false;

			string sceneName = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
			string venueName = sceneName.Replace("Slots","");

			Venue = new SlotsVenue(venueName);
		}

		public int LastPrize{ get; private set;}
		public int Lines{ get; private set;}
		public int Bet{ get; private set;}
		public bool AutoSpin{ get; private set;}
		public bool FastSpin{ get; private set;}
		public SlotsVenue Venue { get; set;}
		
		public void ResetLastPrize() {
			LastPrize = -1;
			dispatchPrizeChange();
		}

		public void UpdateLastPrize(int lastPrize) {
			LastPrize = lastPrize;
			dispatchPrizeChange();
		}

		public void IncreaseLine() {
			// Stepping stops at MAX_LINES here and at 1 in DecreaseLine; a blocked step returns
			// without dispatching.
			if(Lines == MAX_LINES) {
				return;
			}

			Lines += 1;

			dispatchSettingsChange();
		}

		public void DecreaseLine() {
			if(Lines == 1) {
				return;
			}

			Lines -= 1;

			dispatchSettingsChange();
		}

		/// <summary>
		/// Unlike the step methods, this assigns any value without a range check and always
		/// dispatches.
		/// </summary>
		public void UpdateLines(int lines)
		{
			Lines = lines;
			dispatchSettingsChange();
		}

		public void IncreaseBet() {
			// Clamped to the last index: at index 4 (bet 1000), further calls keep 1000 but still
			// dispatch a settings change.
			currentBetIndex = Math.Min(currentBetIndex + 1, BETS.Count - 1);

			Bet = BETS[currentBetIndex];

			dispatchSettingsChange();
		}

		public void DecreaseBet() {
			currentBetIndex = Math.Max(currentBetIndex - 1, 0);

			Bet = BETS[currentBetIndex];

			dispatchSettingsChange();
		}

		public void ToogleAutoSpin() {
			AutoSpin = !AutoSpin;

			dispatchSettingsChange();
		}

		/// <summary>
		/// Returns early when auto spin is already off, so no redundant settings event is sent.
		/// </summary>
		public void DeactiveAutoSpin()
		{
			if(!AutoSpin)
			{
				return;
			}
			AutoSpin = false;

			dispatchSettingsChange();

		}

		public void ToogleFastSpin() {
			FastSpin = !FastSpin;

			dispatchSettingsChange();
		}

		private void dispatchSettingsChange()
		{
			dispatcher.Dispatch (SlotsVenueEvents.CONSOLE_SETTINGS_CHANGED);
		}

		private void dispatchPrizeChange()
		{
			dispatcher.Dispatch (SlotsVenueEvents.CONSOLE_PRIZE_CHANGED);
		}
	}
}
