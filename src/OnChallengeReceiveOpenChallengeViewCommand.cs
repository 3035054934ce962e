/*
 * Opens the challenge panel when a challenge arrives. It does nothing if the scene is heading into
 * an online match or if a challenge panel of either kind is already loaded. The challenge from the
 * event payload is handed to the view through PostInitCallback, so the view receives it after it
 * initialises.
 */
using System;
using strange.extensions.command.impl;

namespace CoreNS
{
	public class OnChallengeReceiveOpenChallengeViewCommand : RawCommand
	{
		[Inject]
		public IPanelLoader panelLoader { get; set; }
		
		[Inject]
		public ISession session { get; set; }
		
		[Inject]
		public ISceneController sceneController { get; set; }
		
		[Inject]
		public IMatchManager matchManager { get; set; }
		
		public override void Run ()
		{
			if(!IsEnabledChallengesInTheScene()) {
				return;
			}
			
			IChallenge challenge = (IChallenge) evt.data;
			LoadChallengePanel(challenge);
		}
		
		private bool HasAnyChallengePanelLoaded()
		{
			return panelLoader.HasPanel("Challenge/Challenge Panel") || panelLoader.HasPanel("Challenge/Custom Challenge Panel");
		}
		
		private void LoadChallengePanel (IChallenge challenge)
		{
			if (HasAnyChallengePanelLoaded()) {
				return;
			}
			
			PanelLoaderModel loaderModel = new ChallengePanelLoaderModel("Challenge/Challenge Panel");
			ChallengeWidgetView view = panelLoader.Go<ChallengeWidgetView>(loaderModel, false);
			view.PostInitCallback = delegate {
				view.ChallengeReceived(challenge);
			};
		}
		
		private bool IsEnabledChallengesInTheScene()
		{
			// Challenges are blocked only when the next scene is Match and a current match exists
			// and is online. An offline match or no match lets them through.
			if (IsInMatchScene() && matchManager.Match != null && matchManager.Match.IsOnline()) {
				return false;
			}
			
			return true;
		}
		
		private bool IsInMatchScene()
		{
			return sceneController.SceneChangeInfo.NextScene.Equals("Match");
		}
	}
}
