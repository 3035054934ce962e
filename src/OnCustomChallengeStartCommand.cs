/*
 * Opens the custom challenge panel against the payload player, skipping the local player. Unlike
 * the standard start command, it receives the panel as a GameObject and fetches the view component
 * itself. It then starts the challenge after the view initialises.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace CoreNS
{
	public class OnCustomChallengeStartCommand : RawCommand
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
			
			PanelLoaderModel loaderModel = new ChallengePanelLoaderModel("Challenge/Custom Challenge Panel");
			GameObject panel = panelLoader.Go(loaderModel, false);
			CustomChallengeWidgetView customChallenge = panel.GetComponent<CustomChallengeWidgetView>();
			customChallenge.PostInitCallback = delegate {
				customChallenge.StartChallenge(player);
			};
		}
	}
}
