/*
 * Fills the match-detail panel from one bound IMatchInfo: id, date and duration labels, a venue
 * sprite, up to four player summaries with versus markers, and a game-mode summary. The caller
 * binds the match with BindMatch. Init runs when the mediator registers, hides the optional parts
 * and defers Render to a later tick, so the match must be bound before that deferred call runs.
 * Render calls each step in turn, and every step reads the shared match field. Player layout
 * depends on both the players-mode name and the player count.
 */
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace CoreNS
{
    public class MatchInfoView : View
    {
        /// <summary>
        /// Resource name that MatchesListRowView passes to the panel loader to open this panel.
        /// </summary>
        public const string RESOURCES_NAME = "Matches Info Panel";
        public const int MAX_RESULTS = 20;

        public GameObject userButtons;
        public GameObject userButtonsArrow;
        public GameObject loader;

        public UILabel idLabel;
        public UILabel dateLabel;
        public UILabel durationLabel;
        public UILabel buttonText;
        public UISprite venue;

        public PlayerSummaryView player1;
        public PlayerSummaryView player2;
        public PlayerSummaryView player3;
        public PlayerSummaryView player4;

        public GameObject vs1;
        public GameObject vs2;
        public GameObject vs3;

        public GameObject gameModes;
        public GameObject labels;

        public CustomChallengeGamesModeView gameModesView;

        [Inject]
        public IPlayerInfoProvider playerInfoProvider { get; set; }
        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher contextDispatcher { get; set; }
        [Inject]
        public ISession session { get; set; }
        [Inject]
        public INotificationPanelLauncher notificationLauncher { get; set; }
        [Inject]
        public IPanelLoader panelLoader { get; set; }
        [Inject]
        public IMatchListProvider matchListProvider { get; set; }
        [Inject]
        public IMatchInfoProvider matchInfoProvider { get; set; }
        [Inject]
        public ApplicationConfiguration appConfig { get; set; }
        [Inject]
        public ISerializer serializer { get; set; }

        private IMatchInfo match;
        private string textWatchJoinButton;

        /// <summary>
        /// Hides the user buttons and the game-mode view first; RenderGameMode may show the
        /// game-mode view again. Render is deferred so a caller that opens the panel and then calls
        /// BindMatch, as MatchesListRowView.SeeMatchInfo does, has bound the match before any label
        /// is filled.
        /// </summary>
        public void Init()
        {
            MySprite.Deactivate(userButtons);
            MySprite.Deactivate(gameModesView);

            MyTimer.Defer(new BasicDelegate(() => {
                Render();
            }));
        }

        public void BindMatch(IMatchInfo _match)
        {
            match = _match;
        }

        public void WatchJoinMatch()
        {
            notificationLauncher.Toast(Trans.MatchesList.WatchNotReadyYet);
        }

        void Render()
        {
            RenderTexts();
            RenderVenue();
            RenderPlayers();
            RenderWatchJoinButton();
            RenderGameMode();
        }

        void RenderTexts()
        {
            // Substring(19) needs match.Id to be at least 19 characters long, or it throws
            // ArgumentOutOfRangeException.
            idLabel.text = match.Id.Substring(0, 19) + "\n" + match.Id.Substring(19);
            idLabel.text = match.Id.Substring(0, 19) + match.Id.Substring(19);

            System.DateTime dt = match.CreatedAt;
            // Builds day/month/year and hour:minute. The month name comes from the translation key
            // MatchesList/month_ followed by the month number 1 to 12. Hour and minute are not
            // zero-padded, so 9:05 shows as 9:5.
            string dateStr = dt.Day + "/" + Trans.Get("MatchesList/month_" + dt.Month) + "/" + dt.Year + "\n" + dt.Hour + ":" + dt.Minute + " (GTM +2:00)";
            dateStr = dt.Day + "/" + Trans.Get("MatchesList/month_" + dt.Month) + "/" + dt.Year + " " + dt.Hour + ":" + dt.Minute + " (GTM +2:00)";

            dateLabel.text = dateStr;

            // Difference between ClosedAt and CreatedAt, which the branches below treat as
            // seconds.
            int duration = MyUtils.TwoDatesSubtraction(match.ClosedAt, match.CreatedAt);
            string durationStr = string.Empty;
            // Branches in order: zero or negative shows the null-match text, under 60 shows
            // seconds, an invalid or cheat match shows the disconnection text, and anything else
            // shows minutes and seconds.
            if (duration <= 0)
            {
                durationLabel.text = Trans.MatchesList.null_match;
            }
            else if (duration < 60)
            {
                durationStr = duration + " " + Trans.MatchesList.seconds;
                durationLabel.text = Trans.MatchesList.Duration + ": " + durationStr;
            }
            else if (match.IsInvalid() || match.IsCheat())
            {
                durationLabel.text = Trans.MatchesList.disconnection;
            }
            else
            {
                // Splits the value into minutes and remaining seconds, zero-padding the seconds;
                // for example 125 gives 2 minutes and 5 seconds, shown as 2:05.
                int minutes = duration / 60;
                duration %= 60;
                if (duration < 10)
                {
                    durationStr = minutes + ":0" + duration + " " + Trans.MatchesList.minutes;
                }
                else
                {
                    durationStr = minutes + ":" + duration + " " + Trans.MatchesList.minutes;
                }
                durationLabel.text = Trans.MatchesList.Duration + ": " + durationStr;
            }

            // Runs after every branch, so an invalid or cheat match shows the disconnection text
            // even when its duration was zero or under a minute.
            if (match.IsInvalid() || match.IsCheat())
            {
                durationLabel.text = Trans.MatchesList.disconnection;
            }
        }


        void RenderWatchJoinButton()
        {
            if (match.State.IsClose())
            {
                textWatchJoinButton = Trans.MatchesList.WATCH_MATCH;
            }
            else
            {
                textWatchJoinButton = Trans.MatchesList.JOIN_SPECTATOR;
            }
        }

        void RenderPlayers()
        {
            // Couples mode reads four players and puts Players[2] in the second slot and
            // Players[1] in the third, so the slots show players 0, 2, 1 and 3 from left to right.
            // Fewer than four players would throw.
            if (match.PlayersMode.IsCouples())
            {
                player1.BindPlayer(match.Players[0], match);
                player2.BindPlayer(match.Players[2], match);
                player3.BindPlayer(match.Players[1], match);
                player4.BindPlayer(match.Players[3], match);
            }
            else
            {
                // Other modes need at least two players. Slots three and four are bound only when
                // that many players exist and are deactivated otherwise; nothing here activates
                // them again.
                player1.BindPlayer(match.Players[0], match);
                player2.BindPlayer(match.Players[1], match);
                if (match.Players.Count >= 3)
                {
                    player3.BindPlayer(match.Players[2], match);
                }
                else
                {
                    MySprite.Deactivate(player3);
                }
                if (match.Players.Count >= 4)
                {
                    player4.BindPlayer(match.Players[3], match);
                }
                else
                {
                    MySprite.Deactivate(player4);
                }

            }

            List<float> playersPositions;
            List<float> versusPositions;
            // The players-mode name picks the x positions for the player slots and versus markers;
            // for example Players3Mode puts players at -270, 0 and 270 and markers between them at
            // -135 and 135.
            if (match.PlayersMode.Name == "Players4Mode")
            {
                playersPositions = new List<float>() { -370, -125, 125, 370 };
                versusPositions = new List<float>() { -250, 0, 250 };
            }
            else if (match.PlayersMode.Name == "Players3Mode")
            {
                playersPositions = new List<float>() { -270, 0, 270 };
                versusPositions = new List<float>() { -135, 135 };
            }
            else if (match.PlayersMode.Name == "Players2Mode")
            {
                playersPositions = new List<float>() { -150, 150 };
                versusPositions = new List<float>() { 0 };
            }
            else if (match.PlayersMode.Name == "CouplesMode")
            {
                playersPositions = new List<float>() { -300, -125, 125, 300 };
                versusPositions = new List<float>() { 0 };
            }
            else // Not valid
            {
                // An unknown mode stacks everything at x = 0 and writes an error trace.
                playersPositions = new List<float>() { 0, 0, 0, 0 };
                versusPositions = new List<float>() { 0 };
                MyTrace.errorTrace("Error al posicionar players");
            }

            PositionatePlayers(playersPositions);
            PositionateVSs(versusPositions);
        }
        /// <summary>
        /// Slots one and two are always placed, while slots three and four depend on the player
        /// count, not the mode. Each list above therefore needs an entry for every player the match
        /// has.
        /// </summary>
        void PositionatePlayers(List<float> positions)
        {
            MySprite.setX(player1, positions[0], -1);
            MySprite.setX(player2, positions[1], -1);
            if (match.Players.Count >= 3)
            {
                MySprite.setX(player3, positions[2], -1);
            }
            if (match.Players.Count >= 4)
            {
                MySprite.setX(player4, positions[3], -1);
            }
        }
        /// <summary>
        /// The first marker is always placed. The second and third are shown only when the list has
        /// that many entries, so a two-player or couples match shows a single marker at 0.
        /// </summary>
        void PositionateVSs(List<float> positions)
        {
            MySprite.setX(vs1, positions[0], -1);
            if (positions.Count >= 2)
            {
                MySprite.setX(vs2, positions[1], -1);
                MySprite.Activate(vs2);
            }
            else
            {
                MySprite.Deactivate(vs2);
            }
            if (positions.Count >= 3)
            {
                MySprite.setX(vs3, positions[2], -1);
                MySprite.Activate(vs3);
            }
            else
            {
                MySprite.Deactivate(vs3);
            }
        }
        /// <summary>
        /// Maps the five known venue names to their panel sprites; any other name leaves the sprite
        /// unchanged.
        /// </summary>
        void RenderVenue()
        {
            if (match.Venue.Name == "Passport")
            {
                venue.spriteName = "limbo-venue-passport";
            }
            else if (match.Venue.Name == "Turist")
            {
                venue.spriteName = "limbo-venue-turist";
            }
            else if (match.Venue.Name == "Priority")
            {
                venue.spriteName = "limbo-venue-priority";
            }
            else if (match.Venue.Name == "Business")
            {
                venue.spriteName = "limbo-venue-business";
            }
            else if (match.Venue.Name == "Luxury")
            {
                venue.spriteName = "limbo-venue-luxury";
            }
        }

        /// <summary>
        /// Builds a MatchConfiguration from the three type modes and the players mode, and shows
        /// the game-mode view only when the app configuration has match settings to configure. Any
        /// exception is swallowed, so a failure before Activate leaves the view hidden, as Init
        /// left it.
        /// </summary>
        void RenderGameMode()
        {
            try
            {
                var matchConfiguration = new MatchConfiguration(match.TypeModeA, match.TypeModeB, match.TypeModeC, match.PlayersMode);
                gameModesView.BindMatch(matchConfiguration);
                MySprite.Activate(gameModesView);
                if (!appConfig.HasMatchSettingsToConfig())
                {
                    MySprite.Deactivate(gameModesView);
                }
            }
            catch
            { }
        }

    }
}
