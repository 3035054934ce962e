/*
 * Connects the injected console view to the dispatcher. The view is initialised on registration.
 * After that it re-renders its settings or its prize display whenever the matching console event
 * is dispatched.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class DefaultSlotsConsoleMediator : EventMediator
	{
		[Inject]
		public DefaultSlotsConsoleView view { get; set; }

		public override void OnRegister ()
		{
			view.Init ();

			dispatcher.AddListener ("CONSOLE_SETTINGS_CHANGED", consoleSettingsUpdated);
			dispatcher.AddListener ("CONSOLE_PRIZE_CHANGED", consolePrizeUpdated);
		}

		/// <summary>
		/// Both listeners are removed here so that events dispatched later no longer reach this
		/// view.
		/// </summary>
		public override void OnRemove ()
		{
			dispatcher.RemoveListener ("CONSOLE_SETTINGS_CHANGED", consoleSettingsUpdated);
			dispatcher.RemoveListener ("CONSOLE_PRIZE_CHANGED", consolePrizeUpdated);
		}

		void consoleSettingsUpdated()
		{
			view.RenderSettings ();
		}

		void consolePrizeUpdated()
		{
			view.RenderPrize ();
		}
	}
}
