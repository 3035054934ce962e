/*
 * Runs in parallel with CommunicateMatchResultToServerCommand on GAME_COMUNICATE_FINISH_MATCH. It
 * works out the session player's coin and score rewards from the finish info, applies them and
 * saves the player. It then opens the match summary panel set up with the same finish info.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
    public class UpdateSessionPlayerWhenFinishMatchCommand : StateCommand {

        #region Injects
        [Inject]
        public ISession session { get; set; }
        [Inject]
        public IPanelLoader panelLoader { get; set; }
        [Inject]
        public DailyPointsFlag dailyPointsFlag { get; set; }
        #endregion

        public override void Run ()
        {
            var matchFinishInfo = (IMatchFinishInfo)evt.data;

            IFinishMatchCalculator finishMatchCalculator = new FinishMatchCalculator();
            IMatchCalculation matchCalculation = finishMatchCalculator.Calculate (matchFinishInfo);
            ICoin coin = matchCalculation.GetCoinsEarned(session.Player);
            int score = matchCalculation.GetScoreEarned(session.Player);

            session.Player.AddCoins(coin);
            // Coins are always added, but score is left out once the daily points flag reports
            // that the limit has been reached.
            if (!dailyPointsFlag.HasDailyPointsReached()) {
                session.Player.IncreaseScore (score);
            }
            session.SavePlayer(session.Player);
            PanelLoaderModel loadModel = new BouncePanelLoaderModel ("Game/Match Summary Panel");
            MatchSummaryView resultView = panelLoader.GoAndBlockMe<MatchSummaryView> (loadModel);
           
            resultView.SetUp(matchFinishInfo);
        }
    }
}
