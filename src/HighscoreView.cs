/*
 * Runs the ranking panel. It picks one of four ranking modes, asks the highscore provider for a
 * page of up to 20 entries, and hands each reply to the grid for drawing. Every provider request
 * is preceded by RenderLoading. Replies arrive through OnHighscoreReady, which stores the list
 * that next and previous paging read. The requetedTop flag decides whether the grid centres on the
 * session player or stays at the top. ShowUserButtons toggles a floating user-button panel for
 * another player's row, and that panel is hidden on any scroll change or redraw.
 */
namespace CoreNS {
    using System;
    using System.Collections.Generic;
    using strange.extensions.context.api;
    using strange.extensions.dispatcher.eventdispatcher.api;
    using strange.extensions.mediation.impl;
    using UnityEngine;

    public class HighscoreView : View
    {
        #region -------------------- GENERICS -----------------------------
        public const string RESOURCES_NAME = "Highscore Panel";
        /// <summary>
        /// Page size: RequestNext pages on only when exactly this many entries are loaded, and it
        /// reads the last one at index 19.
        /// </summary>
        public const int MAX_RESULTS = 20;

        public const string TOTAL_MODE = "TOTAL_MODE";
        public const string MONTH_MODE = "MONTH_MODE";
        public const string FRIENDS_MODE = "FRIENDS_MODE";
        public const string COUNTRY_MODE = "COUNTRY_MODE";

        #endregion
        #region -------------------- VIEW ---------------------------- 
        public HighscoreGridView highscoreGridView;

        public UILabel Title;
        public UILabel LevelTitle;
        public UserButtonsView userButtonsView;
        public UIScrollBar scrollBar;

        public UIButton friendsButton;
        public UIButton MyRankingButton;
        public UIButton TopRankingButton;
        public UIButton prevButton;
        public UIButton nextButton;
        #endregion
        #region ------------------ DATA ----------------------------
        private List<IHighscore> highscores;
        /// <summary>
        /// Null until the first ChangeMode. The request methods call Equals on it, so a mode must
        /// be set first.
        /// </summary>
        private string mode;
        /// <summary>
        /// True after RequestTop and false after RequestMyPosition; passed to the grid so it skips
        /// centring on the session player.
        /// </summary>
        private bool requetedTop = false;
        private float lastScrollValue;
        #endregion
        #region ------------------ INJECTS ----------------------------

        [Inject]
        public ISession session{ get; set; }

        [Inject]
        public IHighscoreProvider highscoreProvider {get; set;}

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher contextDispatcher {get;set;}

        [Inject]
        public IPanelLoader panelLoader {get;set;}

        [Inject]
        public INotificationPanelLauncher notificationLauncher {get;set;}

        [Inject]
        public IPlatformInfo platformInfo {get;set;}

         [Inject]
        public IAvatarToTexture avatarToTexture {get;set;}

        [Inject]
        public LiveRegisterLauncher liveRegisterLauncher {get;set;} 

        [Inject]
        public IAnalyticsManager analyticsManager {get;set;}

        #endregion

        public void Init()
        {
            // Holds the session's player, not the session.
            var session = this.session.Player;

            RenderLoading();

            if(platformInfo.IsMobile())
            {
                this.scrollBar.gameObject.Deactivate();
            }
            

            // Delay para dar tempo da mecânica das outras animações para rodar primeiro e evitar que fiquem socadas.
            MyTimer.setTimeout(delegate(){
                // RequestFirstData waits another 500 ms, so the first ranking loads in total mode
                // about 750 ms after Init; exceptions are swallowed.
                try{RequestFirstData();}catch{}
            }, 250);

            // The paging buttons stay hidden until the first Render turns them on.
            nextButton.Deactivate();
            prevButton.Deactivate();

            // With a zero score the my-ranking and top buttons are hidden; with no friends ids,
            // the friends button is hidden.
            if(session.Score.Amount == 0)
            {
                MyRankingButton.Deactivate();
                TopRankingButton.Deactivate();
            }

            if(session.FriendsIds.Count == 0)
            {
                friendsButton.Deactivate();              
            }
        }

        private void FixedUpdate()
        {
            // Polled every physics step. Any scroll movement hides the user-button panel, which
            // was placed at a fixed y for one row and would otherwise stay there while the rows
            // move.
            if (scrollBar.value != lastScrollValue)
            {
                lastScrollValue = scrollBar.value;
                 HideUserButtons();
            }
        }

        public void RequestNext()
        {
            // Skips unless a full 20-entry page is loaded. The last entry's position becomes the
            // request index: a page at positions 1 to 20 requests index 20.
            if(highscores == null || highscores.Count != HighscoreView.MAX_RESULTS)
            {
                return;
            }

            HideUserButtons();
            var requestIndex = (int) highscores[19].Position;
            RequestByIndex(requestIndex);
        }

        public void RequestPrevious()
        {
            if(highscores == null || highscores.Count == 0)
            {
                return;
            }

            HideUserButtons();

            // Steps back one page from the first entry's position, clamped at 0. A first position
            // of 41 gives 41 - 20 - 1 = 20, and any first position up to 21 gives 0.
            var requestIndex = (int)Math.Max(0, highscores[0].Position-MAX_RESULTS-1);
            RequestByIndex(requestIndex);

        }

        public void RequestMyPosition()

        {
            // Guests get the registration flow instead of a request.
            if(session.Player.IamAnyKindGuest())
            {
                this.liveRegisterLauncher.LaunchLiveRegister();
                return;
            }

            // Clears the top flag so the reply is centred on the player. Each mode maps to one
            // provider call; a mode matching none sends nothing, and the loader stays up.
            requetedTop = false;
            RenderLoading();

            if(mode.Equals(HighscoreView.TOTAL_MODE))
            {
                this.highscoreProvider.RequestTotalByPlayerId(session.Player.UserId, new HighscoreCallback(OnHighscoreReady));
            }

            if(mode.Equals(HighscoreView.MONTH_MODE))
            {
                this.highscoreProvider.RequestMonthByPlayerId(session.Player.UserId, new HighscoreCallback(OnHighscoreReady));
            }

            if(mode.Equals(HighscoreView.COUNTRY_MODE))
            {
                this.highscoreProvider.RequestCountryByPlayerId(session.Player.Location, session.Player.UserId, new HighscoreCallback(OnHighscoreReady));
            }

            if(mode.Equals(HighscoreView.FRIENDS_MODE))
            {
                this.highscoreProvider.RequestFriendByPlayerId(session.Player.UserId, new HighscoreCallback(OnHighscoreReady));
            }
        }

        public void RequestTop()
        {
            // The flag is set before RequestByIndex so the reply keeps the list at the top.
            requetedTop = true;
            RequestByIndex(0);
        }

        public void ChangeTotalRanking()
        {
            ChangeMode(HighscoreView.TOTAL_MODE);
        }

        public void ChangeMonthRanking()
        {
            ChangeMode(HighscoreView.MONTH_MODE);
        }

        public void ChangeFriendsRanking()
        {
            // Friends and country rankings need a registered player; total and month are open to
            // guests.
            if(session.Player.IamAnyKindGuest())
            {
                this.liveRegisterLauncher.LaunchLiveRegister();
                return;
            }

            ChangeMode(HighscoreView.FRIENDS_MODE);
        }
        public void ChangeCountryRankgin()
        {
            if(session.Player.IamAnyKindGuest())
            {
                this.liveRegisterLauncher.LaunchLiveRegister();
                return;
            }

            ChangeMode(HighscoreView.COUNTRY_MODE);
        }

        public void HideUserButtons()
        {
            userButtonsView.Hide();
        }

        public void ShowUserButtons(HighscoreRowView highscoreRowView)
        {
            var highscore = highscoreRowView.GetHighscore();

            // A second tap on the row whose player the panel already shows closes the panel.
            if(MySprite.GetActive(userButtonsView) && userButtonsView.GetPlayer() != null && userButtonsView.GetPlayer().Equals(highscore.Player))
            {
                this.HideUserButtons();
                return;
            }

            // The session player's own row shows a toast hint instead of the panel; GoToMyProfile
            // handles that row.
            if(highscore.Player.Equals(session.Player))
            {
                HideUserButtons();
                this.notificationLauncher.Toast(Trans.UserProfile.DoubleClickToProfile);
                return;
            }

            this.userButtonsView.BindPlayer(highscore.Player);

            // Fixed x for the panel. The y adds the row's y to its parent's and grandparent's y
            // plus a 42 offset.
            var blueRowX = 340f;
            var rowY = highscoreRowView.getY() + highscoreRowView.transform.parent.gameObject.getY() + highscoreRowView.transform.parent.parent.gameObject.getY()+42f;

            userButtonsView.Positionate(blueRowX, rowY);
        }

        public void GoToMyProfile (HighscoreRowView highscoreRowView)
        {
            var highscore = highscoreRowView.GetHighscore();

            // Acts only on the session player's own row. It closes any toast and opens the profile
            // panel, then binds the player one deferred step after Go returns the view.
            if(highscore.Player.Equals(session.Player))
            {
                this.notificationLauncher.ForceCloseToast();
                AlphaPanelLoaderModel panelLoaderModel = new AlphaPanelLoaderModel("User Profile Panel");
                var userProfileView = panelLoader.Go<UserProfileView>(panelLoaderModel);
                
                MyTimer.Defer(delegate(){
                    userProfileView.BindPlayer(this.session.Player);
                });;
            }
        }

        private void RequestFirstData()
        {
            MyTimer.setTimeout(delegate(){
                try{ChangeMode(HighscoreView.TOTAL_MODE);}catch{}
            }, 500);
        }

        private void RequestByIndex(int requestIndex)
        {
            RenderLoading();
            highscoreGridView.Reset();

            // The provider call runs one deferred step after the grid is reset. Country pages are
            // keyed by the player's location, and friends pages by the player's id.
            MyTimer.Defer(delegate(){
                if(mode.Equals(HighscoreView.TOTAL_MODE))
                {
                    this.highscoreProvider.RequestTotalByIndex(requestIndex, new HighscoreCallback(OnHighscoreReady));
                }

                if(mode.Equals(HighscoreView.MONTH_MODE))
                {
                    this.highscoreProvider.RequestMonthByIndex(requestIndex, new HighscoreCallback(OnHighscoreReady));
                }

                if(mode.Equals(HighscoreView.COUNTRY_MODE))
                {
                    this.highscoreProvider.RequestCountryByIndex(session.Player.Location, requestIndex, new HighscoreCallback(OnHighscoreReady));
                }

                if(mode.Equals(HighscoreView.FRIENDS_MODE))
                {
                    this.highscoreProvider.RequestFriendByIndex(session.Player.UserId, requestIndex, new HighscoreCallback(OnHighscoreReady));
                }
            });
        }
        
    
        private void ChangeMode(string mode)
        {
            HideUserButtons();

            // Set before RenderLoading and the requests, because they read this.mode.
            this.mode = mode;
            RenderLoading();

            if(mode.Equals(HighscoreView.TOTAL_MODE))
            {
                Title.text = Trans.Ranking.RANKING_GENERAL;
            }

            if(mode.Equals(HighscoreView.MONTH_MODE))
            {
                Title.text = Trans.Ranking.RANKING_MONTH;
            }

            if(mode.Equals(HighscoreView.COUNTRY_MODE))
            {
                Title.text = Trans.Ranking.RANKING_COUNTRY;
            }

            if(mode.Equals(HighscoreView.FRIENDS_MODE))
            {
                Title.text = Trans.Ranking.RANKING_FRIENDS;
            }

            // Registered players open the page around their own position; guests open the top
            // page.
            if(!session.Player.IamAnyKindGuest())
            {
                RequestMyPosition();
            }
            else
            {
                RequestTop();
            }

            HideUserButtons();

            // One analytics event per mode. A mode string matching no constant changes no title
            // and sends no request and no event.
            if(mode.Equals(HighscoreView.TOTAL_MODE))
            {
                this.analyticsManager.SendEvent ("user_request_general_ranking");
            }

            if(mode.Equals(HighscoreView.MONTH_MODE))
            {
                this.analyticsManager.SendEvent ("user_request_monthly_ranking");
            }

            if(mode.Equals(HighscoreView.COUNTRY_MODE))
            {
                this.analyticsManager.SendEvent ("user_request_country_ranking");
            }

            if(mode.Equals(HighscoreView.FRIENDS_MODE))
            {
                this.analyticsManager.SendEvent ("user_request_friends_ranking");
            }
        }

        private void RenderLoading()
        {
            highscoreGridView.RenderLoading();

        }

        private void Render(List<IHighscore> highscores)
        {
            // Drops pending avatar texture work before the rows bind new avatars.
            avatarToTexture.ClearPending();

            HideUserButtons();
            highscoreGridView.Render(highscores, requetedTop, mode);

            // Hides the panel again on each of the next two deferred steps.
            MyTimer.Defer(delegate(){
                HideUserButtons();
                MyTimer.Defer(delegate(){
                    HideUserButtons();
                });
            });

            // The level column title is hidden in month mode, just as the row shields are.
            if(mode.Equals(HighscoreView.MONTH_MODE))
            {
                LevelTitle.Deactivate();
            }
            else
            {
                LevelTitle.Activate();
            }
     
            // Both paging buttons come back on each render, and previous is then hidden when the
            // page starts at position 1. Next stays on even for a short page, where RequestNext
            // simply returns.
            this.nextButton.Activate();
            this.prevButton.Activate();

            try
            {
                if(highscores.Count > 0 && highscores[0].Position == 1)
                {
                    this.prevButton.Deactivate();
                }
            }
            catch
            {
                
            }
        }
        
        #region RECIEVE EVENTS
        
        private void OnHighscoreReady(List<IHighscore> highscores)
        {
            try
            {
                // Empty or null replies redraw the previous page, so it stays in place and its
                // data still drives paging.
                if(highscores == null || highscores.Count == 0)
                {
                    if(this.highscores != null)
                    {
                        Render(this.highscores);
                    }
                    return;
                }

                this.highscores = highscores;
                Render(highscores);
            }
            catch
            {
                
            }
        }

        #endregion RECIEVE EVENTS
    }
}
