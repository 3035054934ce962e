/*
 * Gives the current match from the session configurator and starts round changes through an event.
 * It keeps no match of its own, so each read of Match asks the configurator again.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class MatchManager : IMatchManager
	{
		//---------------------------------------
		// Constructor
		//---------------------------------------
		public MatchManager ()
		{
		}

		//---------------------------------------
		// Services Injected
		//---------------------------------------
		[Inject]
		public IMatchSessionConfigurator matchSessionConfigurator { get; set; }

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

		//---------------------------------------
		// Interface Methods
		//---------------------------------------
		public IMatch Match {
			get {
                return matchSessionConfigurator.GetMatch();
			}
		}

		//---------------------------------------
		// Methods
		//---------------------------------------
		public void ChangeRound ()
		{
			// Only dispatches GAME_START_CHANGING_ROUND on the context dispatcher; it does not set
			// AbstractMatch's changing-round flag.
			dispatcher.Dispatch ("GAME_START_CHANGING_ROUND");
		}

	}
}
