/*
 * Runs the end-of-match result panel. It lays out up to four player cards by finishing position,
 * shows the coins earned, and handles the rematch, play-again, home and share buttons. SetUp
 * stores the match finish info, and Init then clears the speech bubbles and renders the cards and
 * coins through StartAnimation. If there is an NPC player, Init also schedules a cannot-play
 * bubble for it after a random delay. As server events arrive, the mediator calls into the bubble
 * methods: one shows who wants a rematch, the others show who refused. After GoToHome has run,
 * refusals are no longer shown.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
    public class MatchSummaryResultView : View
    {
        [Inject]
        public ISession session { get; set; }
        [Inject]
        public IFinishMatchCalculator finishMatchCalculator { get; set; }
        [Inject]
        public IHighscoreProvider highscoreProvider { get; set; }
        [Inject]
        public IChatManager chatManager { get; set; }
        [Inject]
        public ISceneController sceneController { get; set; }
        [Inject]
        public IPanelLoader panelLoader { get; set; }
        [Inject]
        public IChallengeManager challengeManager { get; set; }
        [Inject]
        public ISmartfoxServerMediator sfsMediator{ get; set; }
        [Inject]
        public IMatchManager matchManager { get; set; }
        [Inject]
        public IPlatformInfo platformInfo { get; set; }
        [Inject]
        public IFacebookGateaway FacebookGateaway { get; set; }
        [Inject]
        public WebFacebookGateaway webFacebookGateaway { get; set; }

        /// <summary>
        /// Resource path that other panels pass to BouncePanelLoaderModel to open this panel.
        /// LevelUpSummaryView is one of them.
        /// </summary>
        public const string RESOURCES_NAME = "Game/Match Summary Result Panel";

        /// <summary>
        /// Layout values for PositionatePlayers. There are two row heights, top at 86 and bottom at
        /// -118, and a column offset of 94 used as -94 for left and +94 for right, with 0 for
        /// centre.
        /// </summary>
        private const float PLAYER_POS_Y_1 = 86;
        private const float PLAYER_POS_Y_2 = -118;
        private const float PLAYER_POS_X = 94;

        public PlayerSummaryInfoView player1;
        public PlayerSummaryInfoView player2;
        public PlayerSummaryInfoView player3;
        public PlayerSummaryInfoView player4;
        public UILabel coinsLabel;
        public RankingMatchSummaryInfoView ranking;
        public UISprite bubble1;
        public UISprite bubble2;
        public UISprite bubble3;
        public UISprite bubble4;
        public UILabel bubbleLabel1;
        public UILabel bubbleLabel2;
        public UILabel bubbleLabel3;
        public UILabel bubbleLabel4;
        public UIGrid buttonsGrid;
        public UIButton rematchButton;
        public UIButton shareButton;

        private IMatch match;
        private IMatchResult matchResult;
        private IMatchFinishInfo matchFinishInfo;
        /// <summary>
        /// The first rematch challenge seen, whether sent by Rematch or received. Once it is
        /// non-null, RematchReceived no longer replaces it.
        /// </summary>
        private IChallenge challengeRematch;
        /// <summary>
        /// Set by GoToHome. Once it is true, UserRejectsChallenge and AnyUserRejectsChallenge
        /// return without touching any bubble.
        /// </summary>
        private bool blockRejectChallengebubble = false;

        public void Init()
        {
            // Seeded from the clock ticks and used only for the NPC delay.
            var RAMDOM = new System.Random((int)System.DateTime.Now.Ticks);
            // Resets the panel loader's buffer and callback and registers this panel's GameObject
            // as its base before anything renders.
            panelLoader.ClearBufferAndCallback();
            panelLoader.SetBaseGameObject(this.gameObject);
            // StartAnimation reads Match and MatchResult from the stored finish info, so SetUp
            // must have run before Init.
            StartAnimation(matchFinishInfo);

            MySprite.Deactivate(bubble1);
            MySprite.Deactivate(bubble2);
            MySprite.Deactivate(bubble3);
            MySprite.Deactivate(bubble4);
            bubbleLabel1.text = string.Empty;
            bubbleLabel2.text = string.Empty;
            bubbleLabel3.text = string.Empty;
            bubbleLabel4.text = string.Empty;

            // The NPC lookup uses the match manager's current match, not the match field set by
            // StartAnimation. Find returns only the first NPC.
            IMatch match = matchManager.Match;
            IGamePlayer npc = match.Players.Find((player) =>
            {
                return player.IsNpc();
            });
            if (npc != null)
            {
                // The delay is 5000 ms plus a random 0 to 4999 ms. For example, if Next returns
                // 2300, the NPC's cannot-play bubble appears after 7300 ms.
                var TIMEOUT = 5000 + RAMDOM.Next(5000);
                MyTimer.setTimeout(() =>
                {
                    UserRejectsChallenge(npc.Username);
                }, TIMEOUT);
            }

            {
                var player = session.Player;
                // Registered guests above level 4 lose the rematch button. A guest at level 5 has
                // it hidden, while one at level 4 keeps it.
                if (player.IamRegisteredGuest() && player.Score.Level > 4)
                {
                    HideRematchButton();
                }
            }
        }

        public void SetUp(IMatchFinishInfo _matchFinishInfo)
        {
            matchFinishInfo = _matchFinishInfo;
        }

        /// <summary>
        /// Stores the finish info and its match and result, binds and places the player cards,
        /// fills in the coins, and then decides whether the share button stays.
        /// </summary>
        public void StartAnimation(IMatchFinishInfo matchFinishInfo)
        {
            this.matchFinishInfo = matchFinishInfo;
            match = matchFinishInfo.Match;

            var matchResult = matchFinishInfo.MatchResult;
            // Sharing is offered only for an online match that the session player won and that is
            // not a draw.
            bool showShareButton = match.IsOnline() && matchResult.HasPlayerWon(session.Player) && !matchResult.IsDraw();

            this.matchResult = matchResult;

            RenderPlayers();
            RenderPot();

            if (!showShareButton)
            {
                HideShareButton();
            }
        }

        /// <summary>
        /// Leaves for the custom venue, rejects every pending challenge, and tells the server that
        /// none of this match's players accept a rematch. Unlike GoToHome, it does not block later
        /// refusal bubbles.
        /// </summary>
        public void PlayAgain()
        {
            sceneController.GoToCustomVenue();
            challengeManager.RejectAllChallengeByUser();
            sfsMediator.RequestNotAcceptRematch(new NotAcceptRematchRequest(match.Players));
        }

        public void GoToHome()
        {
            // Set first, so any refusal callback that arrives while leaving, including the NPC
            // timer, shows no bubble.
            blockRejectChallengebubble = true;
            sceneController.GoToHome(matchFinishInfo);
            challengeManager.RejectAllChallengeByUser();
            sfsMediator.RequestNotAcceptRematch(new NotAcceptRematchRequest(match.Players));
        }

        public void Rematch()
        {
            // Storing the outgoing challenge makes RematchReceived ignore incoming ones from now
            // on. The button is then hidden and the session player's own card shows the
            // rematch-wanted bubble.
            challengeRematch = challengeManager.ChallengeRematch(match);
            HideRematchButton();
            ShowIWantRematchBubble(session.Player.UserId);
        }

        public void RematchReceived(ChallengeRematch challenge)
        {
            if (challengeRematch != null)
            {
                return;
            }
            challengeRematch = challenge;
        }

        public void ShareOnFacebook()
        {
            // Shares only on mobile or inside the Facebook iframe; on other platforms the call
            // does nothing.
            if (platformInfo.IsMobile()|| platformInfo.IsFacebookIframe()){
                FacebookGateaway.Share(new FacebookShareWin());
            }
        }

        public void UserAcceptsRematch(ChallengePlayerAcceptsResponse challengePlayerAcceptsResponse)
        {
            ShowIWantRematchBubble(challengePlayerAcceptsResponse.userId);
        }

        /// <summary>
        /// Checks all four cards by UserId. Every card whose bound player matches shows the
        /// i_want_rematch text. Cards whose GetPlayer returns null are skipped.
        /// </summary>
        void ShowIWantRematchBubble(string userId)
        {
            IPlayer player1 = this.player1.PlayerInfo.GetPlayer();
            IPlayer player2 = this.player2.PlayerInfo.GetPlayer();
            IPlayer player3 = this.player3.PlayerInfo.GetPlayer();
            IPlayer player4 = this.player4.PlayerInfo.GetPlayer();


            if (player1 != null && player1.UserId == userId)
            {
                MySprite.Activate(bubble1);
                bubbleLabel1.text = Trans.Challenge.i_want_rematch;
            }

            if (player2 != null && player2.UserId == userId)
            {
                MySprite.Activate(bubble2);
                bubbleLabel2.text = Trans.Challenge.i_want_rematch;
            }

            if (player3 != null && player3.UserId == userId)
            {
                MySprite.Activate(bubble3);
                bubbleLabel3.text = Trans.Challenge.i_want_rematch;
            }

            if (player4 != null && player4.UserId == userId)
            {
                MySprite.Activate(bubble4);
                bubbleLabel4.text = Trans.Challenge.i_want_rematch;
            }
        }

        public void UserRejectsChallenge(string username)
        {
            // After GoToHome, refusals are ignored.
            if (blockRejectChallengebubble)
            {
                return;
            }

            IPlayer player1 = this.player1.PlayerInfo.GetPlayer();
            IPlayer player2 = this.player2.PlayerInfo.GetPlayer();
            IPlayer player3 = this.player3.PlayerInfo.GetPlayer();
            IPlayer player4 = this.player4.PlayerInfo.GetPlayer();

            // Each card is matched by Username, and the session player's own card is never marked.
            if (player1 != null && !session.Player.IsMe(player1) && player1.Username == username)
            {
                MySprite.Activate(bubble1);
                bubbleLabel1.text = Trans.Challenge.I_can_not_play_now;
            }

            if (player2 != null && !session.Player.IsMe(player2) && player2.Username == username)
            {
                MySprite.Activate(bubble2);
                bubbleLabel2.text = Trans.Challenge.I_can_not_play_now;
            }

            if (player3 != null && !session.Player.IsMe(player3) && player3.Username == username)
            {
                MySprite.Activate(bubble3);
                bubbleLabel3.text = Trans.Challenge.I_can_not_play_now;
            }

            if (player4 != null && !session.Player.IsMe(player4) && player4.Username == username)
            {
                MySprite.Activate(bubble4);
                bubbleLabel4.text = Trans.Challenge.I_can_not_play_now;
            }
            // The rematch button is hidden even when no card matched the username.
            HideRematchButton();
        }

        /// <summary>
        /// Hides the rematch button, then marks only the first card, in order 1 to 4, that is not
        /// the session player and does not already show the rematch-wanted text. For example, if
        /// card 1 is the session player and card 2 already wants a rematch, card 3 gets the
        /// cannot-play bubble.
        /// </summary>
        public void AnyUserRejectsChallenge()
        {
            if (blockRejectChallengebubble)
            {
                return;
            }
            IPlayer player1 = this.player1.PlayerInfo.GetPlayer();
            IPlayer player2 = this.player2.PlayerInfo.GetPlayer();
            IPlayer player3 = this.player3.PlayerInfo.GetPlayer();
            IPlayer player4 = this.player4.PlayerInfo.GetPlayer();

            HideRematchButton();
            // The current label text is what tells an opponent who already agreed apart from one
            // who did not. Clearing the labels in Init is what makes this comparison start fresh.
            if (player1 != null && !session.Player.IsMe(player1) && bubbleLabel1.text != Trans.Challenge.i_want_rematch)
            {
                MySprite.Activate(bubble1);
                bubbleLabel1.text = Trans.Challenge.I_can_not_play_now;
                return;
            }

            if (player2 != null && !session.Player.IsMe(player2) && bubbleLabel2.text != Trans.Challenge.i_want_rematch)
            {
                MySprite.Activate(bubble2);
                bubbleLabel2.text = Trans.Challenge.I_can_not_play_now;
                return;
            }

            if (player3 != null && !session.Player.IsMe(player3) && bubbleLabel3.text != Trans.Challenge.i_want_rematch)
            {
                MySprite.Activate(bubble3);
                bubbleLabel3.text = Trans.Challenge.I_can_not_play_now;
                return;
            }

            if (player4 != null && !session.Player.IsMe(player4) && bubbleLabel4.text != Trans.Challenge.i_want_rematch)
            {
                MySprite.Activate(bubble4);
                bubbleLabel4.text = Trans.Challenge.I_can_not_play_now;
                return;
            }
        }

        public void Share()
        {
        }

        /// <summary>
        /// The grid is repositioned on a deferred call after the button is deactivated, so it lays
        /// out the buttons that remain. HideShareButton does the same.
        /// </summary>
        public void HideRematchButton()
        {
            MySprite.Deactivate(rematchButton);
            MyTimer.Defer(() => buttonsGrid.Reposition());
        }

        public void HideShareButton()
        {
            MySprite.Deactivate(shareButton);
            MyTimer.Defer(() => buttonsGrid.Reposition());
        }

        void RenderPot()
        {
            IMatchCalculation matchCalculation = finishMatchCalculator.Calculate(matchFinishInfo);
            // Shows only the session player's coins, taken from the calculator's result for the
            // stored finish info and formatted by NumberToPoints.
            int value = matchCalculation.GetCoinsEarned(session.Player).Amount;

            coinsLabel.text = MyUtils.NumberToPoints(value);
        }

        void RenderPlayers()
        {
            BindplayersToViews();
        }

        /// <summary>
        /// Hides all four cards, then binds players in finishing order, so first-place players take
        /// the lowest indices, then second, third and fourth. For example, two winners and two
        /// losers bind cards 0 and 1 to the winners and 2 and 3 to the losers. Cards that are not
        /// bound stay hidden.
        /// </summary>
        void BindplayersToViews()
        {
            int i = 0;

            player1.Hide();
            player2.Hide();
            player3.Hide();
            player4.Hide();

            foreach (var player in matchResult.FirstPositionPlayers)
            {
                GetPlayerSummaryView(i).BindPlayer(player, matchFinishInfo);
                i++;
            }
            foreach (var player in matchResult.SecondPositionPlayers)
            {
                GetPlayerSummaryView(i).BindPlayer(player, matchFinishInfo);
                i++;
            }
            foreach (var player in matchResult.ThirdPositionPlayers)
            {
                GetPlayerSummaryView(i).BindPlayer(player, matchFinishInfo);
                i++;
            }
            foreach (var player in matchResult.FourthPositionPlayers)
            {
                GetPlayerSummaryView(i).BindPlayer(player, matchFinishInfo);
                i++;
            }

            PositionatePlayers();
        }

        /// <summary>
        /// Places each bound card by walking the four position lists in the same order as
        /// BindplayersToViews, so counter k reaches the card bound for that player. For example, in
        /// a four-player match with one player per place, the cards go top-left, top-right,
        /// bottom-left and bottom-right. In a two-player match they go top-centre and
        /// bottom-centre.
        /// </summary>
        void PositionatePlayers()
        {
            int k = 0;

            //first place
            var list = matchResult.FirstPositionPlayers;
            var listLength = list.Count;

            GameObject go;

            for (int i = 0; i < listLength; i++)
            {
                go = GetPlayerSummaryView(k).gameObject;
                if (i == 0)
                {
                    // The first winner goes top-left when the match has four players and
                    // top-centre otherwise.
                    if (match.Players.Count == 4)
                    {
                        MySprite.setXY(go, -PLAYER_POS_X, PLAYER_POS_Y_1);
                    }
                    else
                    {
                        MySprite.setXY(go, 0, PLAYER_POS_Y_1);
                    }
                }
                else if (i == 1)
                {
                    // A second co-winner goes top-right when there are four co-winners, or two
                    // co-winners in a four-player match. It goes bottom-centre for a two-player
                    // tie and bottom-left in other cases, such as three co-winners.
                    if (listLength == 4 || (listLength == 2 && match.Players.Count == 4))
                    {
                        MySprite.setXY(go, PLAYER_POS_X, PLAYER_POS_Y_1);
                    }
                    else if (listLength == 2 && match.Players.Count == 2)
                    {
                        MySprite.setXY(go, 0, PLAYER_POS_Y_2);
                    }
                    else
                    {
                        MySprite.setXY(go, -PLAYER_POS_X, PLAYER_POS_Y_2);
                    }
                }
                else if (i == 2)
                {
                    // A third co-winner goes bottom-left when there are four co-winners and
                    // bottom-right otherwise. A fourth co-winner always goes bottom-right.
                    if (listLength == 4)
                    {
                        MySprite.setXY(go, -PLAYER_POS_X, PLAYER_POS_Y_2);
                    }
                    else
                    {
                        MySprite.setXY(go, PLAYER_POS_X, PLAYER_POS_Y_2);
                    }
                }
                else if (i == 3)
                {
                    MySprite.setXY(go, PLAYER_POS_X, PLAYER_POS_Y_2);
                }
                k++;
            }

            //second place
            list = matchResult.SecondPositionPlayers;
            listLength = list.Count;
            // A single second-place player goes bottom-centre in a two-player match, bottom-left
            // with three players, and top-right with four. Two second-place players fill the
            // bottom row, left then right.
            if (listLength == 1)
            {
                go = GetPlayerSummaryView(k).gameObject;
                if (match.Players.Count == 2)
                {
                    MySprite.setXY(go, 0, PLAYER_POS_Y_2);
                }
                else if (match.Players.Count == 3)
                {
                    MySprite.setXY(go, -PLAYER_POS_X, PLAYER_POS_Y_2);
                }
                else if (match.Players.Count == 4)
                {
                    MySprite.setXY(go, PLAYER_POS_X, PLAYER_POS_Y_1);
                }
                k++;
            }
            else if (listLength == 2)
            {
                go = GetPlayerSummaryView(k).gameObject;
                MySprite.setXY(go, -PLAYER_POS_X, PLAYER_POS_Y_2);
                k++;
                go = GetPlayerSummaryView(k).gameObject;
                MySprite.setXY(go, PLAYER_POS_X, PLAYER_POS_Y_2);
                k++;
            }

            //thirt place
            list = matchResult.ThirdPositionPlayers;
            listLength = list.Count;
            // A single third-place player goes bottom-right in a three-player match and
            // bottom-left otherwise.
            if (listLength == 1)
            {
                if (match.Players.Count == 3)
                {
                    go = GetPlayerSummaryView(k).gameObject;
                    MySprite.setXY(go, PLAYER_POS_X, PLAYER_POS_Y_2);
                    k++;
                }
                else
                {
                    go = GetPlayerSummaryView(k).gameObject;
                    MySprite.setXY(go, -PLAYER_POS_X, PLAYER_POS_Y_2);
                    k++;
                }
            }

            list = matchResult.FourthPositionPlayers;
            listLength = list.Count;
            // A single fourth-place player always goes bottom-right.
            if (listLength == 1)
            {
                go = GetPlayerSummaryView(k).gameObject;
                MySprite.setXY(go, PLAYER_POS_X, PLAYER_POS_Y_2);
                k++;
            }
        }

        /// <summary>
        /// Maps indices 0 to 3 onto the four cards. Any other index, negative or above 3, returns
        /// player4.
        /// </summary>
        private PlayerSummaryInfoView GetPlayerSummaryView(int index)
        {
            if (index == 0)
            {
                return player1;
            }
            else if (index == 1)
            {
                return player2;
            }
            else if (index == 2)
            {
                return player3;
            }
            else if (index == 3)
            {
                return player4;
            }
            return player4;
        }
    }
}
