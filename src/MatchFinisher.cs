/*
 * Ends the current match by dispatching events on the context dispatcher. Finalize pairs the
 * result with the match manager's current match and dispatches the finish event. A draw puts every
 * player in first place. A quit notifies others only for online matches, then always returns to
 * the home scene.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.api;

namespace CoreNS
{
	public class MatchFinisher : IMatchFinisher
	{
        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set;}

		[Inject]
        public IMatchManager matchManager { get; set;}

		[Inject]
		public ISceneController sceneController {get;set;}

		public MatchFinisher ()
		{
		}

		public void Finalize(IMatchResult matchResult)
		{
			IMatchFinishInfo matchFinishInfo = new MatchFinishInfo(matchResult,matchManager.Match);
			dispatcher.Dispatch("GAME_COMUNICATE_FINISH_MATCH",matchFinishInfo);
		}
		
		/// <summary>
		/// With no current match, nothing is dispatched. Putting all players in first place leaves
		/// the other lists empty, which is exactly what MatchResult.IsDraw checks for.
		/// </summary>
		public void FinalizeWithDraw()
		{
			IMatch match = matchManager.Match;

			if(match == null)
			{
				return;
			}

			IMatchResult matchResult = new MatchResult();

			match.Players.ForEach(delegate(IGamePlayer player) {
				matchResult.AddFirstPosition(player);
			});

			Finalize(matchResult);
		}

		public void FinalizeWithCheat()
		{
			dispatcher.Dispatch("GAME_COMUNICATE_MATCH_CHEAT");
		}

        public void QuitMatch()
        {
			IMatch match = matchManager.Match;

			if(match != null && match.IsOnline())
			{
				dispatcher.Dispatch("GAME_COMUNICATE_QUIT_MATCH");
			}

            sceneController.GoToHome(null);
        }
		
	}
}
