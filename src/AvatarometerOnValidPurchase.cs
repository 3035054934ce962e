using UnityEngine;
using strange.extensions.command.impl;

namespace CoreNS
{
	/// <summary>
	/// Handles a valid virtual purchase. It saves the avatar, does not check the save's result, and
	/// then hides the loader panel.
	/// </summary>
	public class AvatarometerOnValidPurchase : RawCommand
	{
		[Inject]
		public IAvatarConfigurator avatarConfigurator { get; set; }
		
		[Inject]
		public ISession session { get; set; }
		
		[Inject]
		public ILoaderPanelLauncher loaderPanelLauncher { get; set; }

		public override void Run()
		{
			avatarConfigurator.SaveAvatar();
			loaderPanelLauncher.Hide();
		}
	}
}
