/*
 * Draws one ranking entry. BindHighscore stores the entry, the session player, the online checker
 * and the mode, then renders labels, flag, online dot, medal icons and highlight colours. The
 * avatar loads one deferred step later. Rows are reused between pages, so each render turns off
 * the icons and highlight before applying the new entry.
 */
namespace CoreNS {
    using System;
    using strange.extensions.mediation.impl;
    using UnityEngine;

    public class HighscoreRowView : View
    {
        #region VIEW
        public UILabel Position;
        public UILabel Username;
        public UILabel Level;
        public UILabel Points;

        public AvatarDisplayView avatarDisplay;
        public UISprite selectedBg;

        public UISprite Flag;
        public UISprite OnlineStatus;

        public UISprite iconFirst;
        public UISprite iconSecond;
        public UISprite iconthird;
        public UISprite shield;
        #endregion

        public HighscoreView highscoreView;

        private IHighscore highscore;
        private ISessionPlayer sessionPlayer;
        private IOnlineChecker onlineChecker;
        private string highscoreMode;

        public void Reset()
        {
        }

        public void BindHighscore(IHighscore highscore, ISessionPlayer sessionPlayer, IOnlineChecker onlineChecker, string highscoreMode)
        {
            this.highscore = highscore;
            this.sessionPlayer = sessionPlayer;
            this.onlineChecker = onlineChecker;
            this.highscoreMode = highscoreMode;
            Render();
        }

        /// <summary>
        /// Returns the last bound entry, or null before the first BindHighscore.
        /// </summary>
        public IHighscore GetHighscore()
        {
            return highscore;
        }

        private void Render()
        {
            // A negative level or score is shown as 0.
            var level = Math.Max(0, highscore.Score.Level);
            var score = Math.Max(0, highscore.Score.Amount);

            // highscoreMode must be non-null; the shield is hidden only in month mode.
            if(highscoreMode.Equals(HighscoreView.MONTH_MODE))
            {
                shield.Deactivate();
            }
            else
            {
                shield.Activate();
            }

            // The highlight starts off and is turned back on below only for positions up to 3 or
            // for the session player's own row.
            selectedBg.Deactivate();

            Position.text = "# " + highscore.Position.NumberToPoints();
            Username.text = highscore.Player.Username;
            Level.text = level.ToString();
            Points.text = score.NumberToPoints();

            Flag.spriteName = highscore.Player.Location.CountryCode;

            if(onlineChecker.IsOnlineInGame(highscore.Player))
            {
                MySprite.SetActive(this.OnlineStatus.gameObject, true);
            }
            else
            {
                MySprite.SetActive(this.OnlineStatus.gameObject, false);
            }
                
            Position.Activate();
            iconFirst.Deactivate();
            iconSecond.Deactivate();
            iconthird.Deactivate();

            // For the top three, a medal icon replaces the position label and the highlight is
            // tinted per place.
            if(highscore.Position <= 3)
            {
                selectedBg.Activate();
                Position.Deactivate();

                if(highscore.Position == 1)
                {
                    selectedBg.color = MySprite.Color(254,235,143);
                    iconFirst.Activate();
                }
                if(highscore.Position == 2)
                {
                    selectedBg.color = MySprite.Color(191,223,241);
                    iconSecond.Activate();
                }
                if(highscore.Position == 3)
                {
                    selectedBg.color = MySprite.Color(253,194,132);
                    iconthird.Activate();
                }
            }

            // Checked after the medal tint, so the session player's own row gets the dark
            // highlight and white text even when it is in the top three.
            if(sessionPlayer.IsMe(highscore.Player))
            {
                selectedBg.Activate();
                selectedBg.color = MySprite.Color(30, 49, 70);
                Position.color = Color.white;
                Username.color = Color.white;
                Points.color = Color.white;
            }
            else
            {
                Position.color = MySprite.Color(30, 49, 70);
                Username.color = MySprite.Color(30, 49, 70);
                Points.color = MySprite.Color(30, 49, 70);
            }
                
            try{avatarDisplay.Hide();}catch{}
            
            // The avatar is hidden at once and rebound on a deferred step. Any exception in either
            // step is swallowed, so an avatar failure does not stop the row from rendering.
            MyTimer.Defer(delegate(){
                try{avatarDisplay.BindAvatar(highscore.Player.Avatar); avatarDisplay.Show();}catch{}
            });
        }
    }

}
