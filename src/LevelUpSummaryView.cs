/*
 * Shows a level-up celebration after a match and then hands off to the match summary result panel.
 * SetUp must store the match finish info before Show runs, because the result panel is set up with
 * that info five seconds after Show. Show writes the player's level, tweens the ribbon and the
 * shield, and slides in a venue badge when a venue's minimum level equals the new level. It then
 * plays the level-up effect.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
    public class LevelUpSummaryView : View
    {
        [Inject]
		public IPanelLoader panelLoader { get; set; }
		[Inject]
		public ApplicationConfiguration appConfig{ get; set; }
		[Inject]
		public ISession session{ get; set; }
        [Inject]
        public IFXManager fxManager { get; set; }

        /// <summary>
        /// Local Y that the ribbon tweens to in Show.
        /// </summary>
        private const float RIBBON_POSITION = 196;
        public GameObject ribbon;
        public GameObject shield;
        public GameObject venue;
        public UISprite venueSprite;


        public UILabel level;
        private IMatchFinishInfo matchFinishInfo;

        public void Init()
        {
            Hide();
        }

        public void SetUp(IMatchFinishInfo _matchFinishInfo)
        {
            matchFinishInfo = _matchFinishInfo;
        }

        public void Show()
        {
            MySprite.Activate(this);
            IVenue selectedVenue = null;

            level.text = session.Player.Score.Level.ToString();

            LeanTween.moveLocalY(ribbon, RIBBON_POSITION, 0.5f).setEase(LeanTweenType.easeOutExpo);
            LeanTween.scale(shield, new Vector2(1, 1), 0.5f).setEase(LeanTweenType.easeOutBounce);

            // Every configured venue is checked, and each match overwrites the sprite name. If
            // several venues share the current MinimumLevel, the last one in order wins. For
            // example, a venue named "Beach" gives the sprite "limbo-venue-beach".
            for (int i = 0; i < appConfig.VenueConfiguration.Count(); i++)
            {
                selectedVenue = appConfig.VenueConfiguration.Get(i);

                if (selectedVenue.MinimumLevel == session.Player.Score.Level)
                {
                    venueSprite.spriteName = "limbo-venue-" + selectedVenue.Name.ToLower();
                    // The venue object slides to local Y -258 only when a matching venue is found.
                    // Otherwise it stays where it is.
                    LeanTween.moveLocalY(venue, -258, 0.5f).setEase(LeanTweenType.easeOutExpo);
                }
            }

            // After 5000 ms the result panel is opened and given the stored match finish info.
            MyTimer.setTimeout(() =>
            {
                GoToMatchSummaryResult();
            }, 5000);

            fxManager.Play("Level Up After Match", 0.8f, true);
        }

        private void ShowResultInfo()
        {
            // Follows the same steps as GoToMatchSummaryResult: it loads the panel by its resource
            // name and passes the stored finish info to SetUp.
            var resultLoaderModel = new BouncePanelLoaderModel(MatchSummaryResultView.RESOURCES_NAME);
            MatchSummaryResultView resultView = panelLoader.GoAndBlockMe<MatchSummaryResultView>(resultLoaderModel);
            resultView.SetUp(matchFinishInfo);
        }

        private void GoToMatchSummaryResult()
        {
            var resultLoaderModel = new BouncePanelLoaderModel(MatchSummaryResultView.RESOURCES_NAME);
            MatchSummaryResultView resultView = panelLoader.GoAndBlockMe<MatchSummaryResultView>(resultLoaderModel);
            resultView.SetUp(matchFinishInfo);
        }

        private void Hide()
        {
            MySprite.Deactivate(this);
        }
    }
}
