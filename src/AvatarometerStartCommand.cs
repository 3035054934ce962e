/*
 * Runs once when the context starts. It gives the panel loader its base object from the scene's
 * AvatarometerStrange component, binds the player's avatar, cast to IAvatarProxy, into the
 * configurator, and then dispatches ON_AVATAR_READY. Listeners receive the configurator's avatar.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace CoreNS
{
	public class AvatarometerStartCommand : RawCommand
	{
		[Inject]
		public IAvatarConfigurator avatarConfigurator { get; set; }
		
		[Inject]
		public ISession session { get; set; }
		
		[Inject]
		public IAssetsBundleManager assetsBundleManager { get; set; }
		
		[Inject]
		public IPanelLoader panelLoader { get; set; }
		
		
		public override void Run()
		{
			panelLoader.SetBaseGameObject(CastedContextView().panelLoaderGameObjectBase);
			
			avatarConfigurator.BindAvatar((IAvatarProxy)session.Player.Avatar);
			dispatcher.Dispatch(AvatarometerEvents.ON_AVATAR_READY, avatarConfigurator.GetAvatar());
		}
			
		private AvatarometerStrange CastedContextView()
		{
			// Needs an AvatarometerStrange component on the context view; otherwise the call
			// returns null.
			return ContextView.GetComponent<AvatarometerStrange>();
		}
	}
}
