/*
 * Opens the challenge panel against the player in the event payload and ignores requests to
 * challenge the local player. The challenge starts in the view's PostInitCallback, once the view
 * has initialised.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace CoreNS
{
	public class OnChallengeStartCommand : RawCommand
	{
		[Inject]
		public IPanelLoader panelLoader { get; set; }
		
		[Inject]
		public ISession session { get; set; }
		
		public override void Run()
		{
			IPlayer player = ((IPlayer) evt.data);
			
			if (session.Player.IsMe(player)) {
				return;
			}
			
			PanelLoaderModel loaderModel = new ChallengePanelLoaderModel("Challenge/Challenge Panel");
			ChallengeWidgetView view = panelLoader.Go<ChallengeWidgetView>(loaderModel, false);
			view.PostInitCallback = delegate {
				view.StartChallenge(player);
			};
		}
	}
}
