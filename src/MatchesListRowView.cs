/*
 * Shows one match as a list row: up to four player avatars, a venue icon and a relative time such
 * as minutes ago. Init records the avatars' starting x positions, which later layouts reuse.
 * BindMatch makes the row transparent, hides the avatars and defers Render, which positions and
 * shows the avatars, sets the venue and time, and makes the row opaque again. Tapping an avatar
 * opens user buttons on the owning MatchesListView, or shows a toast for the session's own player.
 * The profile handlers open the profile panel only for that player, and SeeMatchInfo opens the
 * match-detail panel.
 */
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
    public class MatchesListRowView : View
    {
        public AvatarDisplayView avatarDisplay1;
        public AvatarDisplayView avatarDisplay2;
        public AvatarDisplayView avatarDisplay3;
        public AvatarDisplayView avatarDisplay4;
        public GameObject avatar1;
        public GameObject avatar2;
        public GameObject avatar3;
        public GameObject avatar4;
        public UISprite venue;
        public UILabel dateLabel;

        public MatchesListView matchesListView;
        public GameObject scrollGO;

        private IMatchInfo match;
        /// <summary>
        /// limitX1 and limitX2 hold the x of the first and fourth avatars and bound the span that
        /// fewer players are spread across; avatar2X and avatar3X restore the four-player layout.
        /// </summary>
        private float limitX1 = -300;
        private float limitX2;
        private float avatar2X;
        private float avatar3X;
        /// <summary>
        /// Server time passed in by BindMatch; RenderDate measures the relative time against it,
        /// not against the device clock.
        /// </summary>
        private System.DateTime serverDatetime;
        private UIWidget widget;
        
        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher contextDispatcher { get; set; }
        [Inject]
        public ISession session { get; set; }
        [Inject]
        public INotificationPanelLauncher notificationLauncher { get; set; }
        [Inject]
        public IPanelLoader panelLoader { get; set; }

        public void Init()
        {
            limitX1 = MySprite.getX(avatar1);
            limitX2 = MySprite.getX(avatar4);
            avatar2X = MySprite.getX(avatar2);
            avatar3X = MySprite.getX(avatar3);
            widget = GetComponent<UIWidget>();
        }

        /// <summary>
        /// The row stays invisible until the deferred Render finishes and calls Opaque, so a reused
        /// row does not show the previous match while its new content is set.
        /// </summary>
        public void BindMatch(IMatchInfo _match, System.DateTime _serverDatetime)
        {
            Transparent();
            match = _match;
            serverDatetime = _serverDatetime;
            avatarDisplay1.Hide();
            avatarDisplay2.Hide();
            avatarDisplay3.Hide();
            avatarDisplay4.Hide();
            MyTimer.Defer(new BasicDelegate(Render));
        }

        public void Avatar1Options() { AvatarOptions(0, avatar1); }
        public void Avatar2Options() { AvatarOptions(1, avatar2); }
        public void Avatar3Options() { AvatarOptions(2, avatar3); }
        public void Avatar4Options() { AvatarOptions(3, avatar4); }

        public void SeeMatchInfo()
        {
            // Opens the match-detail panel and binds the match to it; MatchInfoView defers its
            // rendering, which lets this binding arrive first.
            var panelModel = new DefaultPanelLoaderModel(MatchInfoView.RESOURCES_NAME);
            MatchInfoView matchInfoView = panelLoader.Go<MatchInfoView>(panelModel, blockMe: false);
            matchInfoView.BindMatch(match);
        }

        public void WatchMatch()
        {
            notificationLauncher.Toast(Trans.MatchesList.WatchNotReadyYet);
        }

        public void GoToMyProfile1() { GoToMyProfile(0); }
        public void GoToMyProfile2() { GoToMyProfile(1); }
        public void GoToMyProfile3() { GoToMyProfile(2); }
        public void GoToMyProfile4() { GoToMyProfile(3); }

        void Transparent()
        {
            if (null == widget) { return; }
            widget.alpha = 0.0f;
        }

        void Opaque()
        {
            if (null == widget) { return; }
            widget.alpha = 1.0f;
        }

        /// <summary>
        /// Acts only when the tapped player is the session's own player; for any other player it
        /// does nothing. BindPlayer is deferred so the newly loaded panel is set up before it
        /// receives the player.
        /// </summary>
        void GoToMyProfile(int playerIndex)
        {
            IPlayer player = match.Players[playerIndex];

            if (player.Equals(session.Player))
            {
                notificationLauncher.ForceCloseToast();
                matchesListView.HideUserButtons();
                var panelModel = new AlphaPanelLoaderModel("User Profile Panel");
                UserProfileView userProfileView = panelLoader.Go<UserProfileView>(panelModel, blockMe: false);
                MyTimer.Defer(new BasicDelegate(() =>
                {
                    userProfileView.BindPlayer(session.Player);
                }));
            }
        }

        void AvatarOptions(int playerIndex, GameObject avatarGO)
        {
            IPlayer player = match.Players[playerIndex];
            if(player == null) { return; }
            // The session's own player gets a toast hint instead of user buttons. Any other player
            // gets buttons whose arrow sits at the avatar's x and at this row's y plus the scroll
            // container's y.
            if (player.Equals(session.Player))
            {
                matchesListView.HideUserButtons();
                notificationLauncher.Toast(Trans.UserProfile.DoubleClickToProfile);
            }
            else
            {
                float posArrowX = MySprite.getX(avatarGO);
                float posArrowY = MySprite.getY(gameObject) + MySprite.getY(scrollGO);
                matchesListView.ShowUserButtons(player, posArrowX, posArrowY);
            }
        }

        void Render()
        {
            RenderAvatars();
            RenderVenue();
            RenderDate();
            Opaque();
        }

        void RenderDate()
        {
            int duration;
            // An open match counts from its creation and a closed one from its close, both
            // measured against the server time.
            if (match.State.IsOpen())
            {
                duration = MyUtils.TwoDatesSubtraction(serverDatetime, match.CreatedAt);
            }
            else
            {
                duration = MyUtils.TwoDatesSubtraction(serverDatetime, match.ClosedAt);
            }

            int minutes = duration / 60;
            int hours = minutes / 60;
            int days = hours / 24;

            string durationStr = string.Empty;
            // Checks from the smallest unit to the largest, using whole units. For example, 7200
            // gives 120 minutes and 2 hours, so it reaches the hours text with % replaced by 2. A
            // value of 0 takes the seconds text with 0, and 60 to 119 takes the single-minute
            // text.
            if (duration == 1)
            {
                durationStr = Trans.MatchesList.second_1_ago;
            }
            else if (duration < 60)
            {
                durationStr = Trans.MatchesList.seconds_ago.Replace("%", "" + duration);
            }
            else if (minutes <= 1)
            {
                durationStr = Trans.MatchesList.minute_1_ago;
            }
            else if (minutes < 60)
            {
                durationStr = Trans.MatchesList.minutes_ago.Replace("%", "" + minutes);
            }
            else if (hours <= 1)
            {
                durationStr = Trans.MatchesList.hour_1_ago;
            }
            else if (hours < 24)
            {
                durationStr = Trans.MatchesList.hours_ago.Replace("%", "" + hours);
            }
            else if (days <= 1)
            {
                durationStr = Trans.MatchesList.yesterday;
            }
            else
            {
                durationStr = Trans.MatchesList.days_ago.Replace("%", "" + days);
            }

            dateLabel.text = durationStr;
        }

        /// <summary>
        /// Maps the five known venue names to icon sprites; any other name keeps the previous
        /// sprite, which on a reused row belongs to the last match.
        /// </summary>
        void RenderVenue()
        {
            if (match.Venue.Name == "Passport")
            {
                venue.spriteName = "venue-icon-1";
            }
            else if (match.Venue.Name == "Turist")
            {
                venue.spriteName = "venue-icon-2";
            }
            else if (match.Venue.Name == "Priority")
            {
                venue.spriteName = "venue-icon-3";
            }
            else if (match.Venue.Name == "Business")
            {
                venue.spriteName = "venue-icon-4";
            }
            else if (match.Venue.Name == "Luxury")
            {
                venue.spriteName = "venue-icon-5";
            }
        }

        void RenderAvatars()
        {
            // With fewer than four players the avatars spread evenly over the recorded span. For
            // example, limitX1 -300 and limitX2 300 put two avatars at -150 and 150, or three at
            // -225, 0 and 225. Four players restore the positions recorded in Init.
            if (match.Players.Count < 4)
            {
                float range = limitX2 - limitX1;
                // Avatars hidden here are reactivated when a later match has enough players.
                MySprite.Deactivate(avatar4);
                if (match.Players.Count < 3)
                {
                    MySprite.Deactivate(avatar3);
                    MySprite.setX(avatar1, limitX1 + range / 4, -1);
                    MySprite.setX(avatar2, limitX1 + 3 * range / 4, -1);
                }
                else
                {
                    avatar3.SetActive(true);
                    avatarDisplay3.BindAvatar(match.Players[2].Avatar);
                    MyTimer.Defer(new BasicDelegate(() => {
                        avatarDisplay3.Show();
                    }));
                    MySprite.setX(avatar1, limitX1 + range / 8, -1);
                    MySprite.setX(avatar2, limitX1 + range / 2, -1);
                    MySprite.setX(avatar3, limitX1 + 7 * range / 8, -1);
                }
            }
            else
            {
                avatar3.SetActive(true);
                avatar4.SetActive(true);
                MySprite.setX(avatar1, limitX1, -1);
                MySprite.setX(avatar2, avatar2X, -1);
                MySprite.setX(avatar3, avatar3X, -1);
                // Each display is bound right away but shown on a later tick.
                avatarDisplay3.BindAvatar(match.Players[2].Avatar);
                MyTimer.Defer(new BasicDelegate(() => {
                    avatarDisplay3.Show();
                }));
                avatarDisplay4.BindAvatar(match.Players[3].Avatar);
                MyTimer.Defer(new BasicDelegate(() => {
                    avatarDisplay4.Show();
                }));
            }
            // The first two avatars are always bound, so every match needs at least two players.
            avatarDisplay2.BindAvatar(match.Players[1].Avatar);
            MyTimer.Defer(new BasicDelegate(() => {
                avatarDisplay2.Show();
            }));
            avatarDisplay1.BindAvatar(match.Players[0].Avatar);
            MyTimer.Defer(new BasicDelegate(() => {
                avatarDisplay1.Show();
            }));
        }
    }
}
