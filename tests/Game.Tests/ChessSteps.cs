// Test helper: the chess jobs' common steps, taken through the views as the user takes them.
using System.Linq;
using CoreNS;

namespace Game.Tests
{
	static class ChessSteps
	{
		/// <summary>
		/// Home, then the venues, then Play Now at the first venue: the Limbo, then the match.
		/// </summary>
		public static ChessMatch PlayNow(GameRun run)
		{
			ToVenues(run);
			run.View<VenuesContainerView>("CustomVenueStrange/Venues").PlayNow();
			run.StepToScene(SceneController.MATCH_SCENE_NAME);
			return new ChessMatch(run);
		}

		/// <summary>
		/// Home, the venues, then Custom Match at the first venue: the time modes clicked on the
		/// form (online every mode starts chosen, and a click takes one off), submit, the Limbo,
		/// then the match.
		/// </summary>
		public static ChessMatch CustomMatch(GameRun run, params string[] timeModesClicked)
		{
			ToVenues(run);
			run.View<VenuesContainerView>("CustomVenueStrange/Venues").CustomMatch();
			run.StepToScene(SceneController.CUSTOM_MATCH_SCENE_NAME);
			run.Step(2);
			foreach (string timeMode in timeModesClicked)
				run.View<FormOptionView>("CustomMatchStrange/Form/Time/" + timeMode).OnClickNGUI(null);
			run.View<FormSubmitView>("CustomMatchStrange/Form/Submit").Submit();
			run.StepToScene(SceneController.MATCH_SCENE_NAME);
			return new ChessMatch(run);
		}

		/// <summary>
		/// Play Now, then on the user's turn a draw proposed through the options and confirmed
		/// ("Dpr"), which Bob's client accepts ("Dar"); returns when the match is over.
		/// </summary>
		public static ChessMatch DrawAcceptedByBob(GameRun run, Opponent bob)
		{
			ChessMatch match = PlayNow(run);
			run.StepUntil(() => match.HumanToMove);
			Options(run).ProposeDraw(null);
			Answer(run, accept: true);
			run.StepUntil(() => run.Received().Contains("Dpr"));
			bob.Send("Dar");
			run.StepUntil(() => match.Finished);
			return match;
		}

		public static void ToVenues(GameRun run)
		{
			run.StepToScene(SceneController.HOME_SCENE_NAME);
			run.View<HomeView>("HomeStrange/HomeView").GoToCustomVenue();
			run.StepToScene(SceneController.CUSTOM_VENUE_SCENE_NAME);
		}

		public static string Me(GameRun run)
		{
			return run.Get<ISession>().Player.Username;
		}

		/// <summary>
		/// Waits for the notification panel's confirm and answers it.
		/// </summary>
		public static void Answer(GameRun run, bool accept)
		{
			run.StepUntil(() => Host.Commands.Find("CoreStrange/Notification Panel") != null);
			NotificationPanelView panel = run.View<NotificationPanelView>("CoreStrange/Notification Panel");
			if (accept)
				panel.OnAccept(null);
			else
				panel.OnCancel(null);
		}

		public static OptionsGameLayerView Options(GameRun run)
		{
			run.View<OptionsGameButtonView>("GameStrange/Options Button").ToogleGameOptions();
			return run.View<OptionsGameLayerView>("GameStrange/Options");
		}

		public static GameSpriteView Player(GameRun run, int seat)
		{
			return run.View<GameSpriteView>("GameStrange/Players/Player " + seat);
		}
	}
}
