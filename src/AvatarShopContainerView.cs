/*
 * Builds the exit behaviour for the avatar shop container and registers it with the panel loader.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class AvatarShopContainerView : View
	{
		public UIPanel colorPanel;
		
		public PurchaseCompletePanelView purchaseCompletePanel;
		
		public ExitButtonView exitButton;
		
		public AvatarShopView avatarShop;
		
		public AvatarSelectedItemsPanelView avatarSelectedItemsPanel;
		
		[Inject]
		public IPanelLoader panelLoader {get;set;}		
		
		public void Init ()
		{
			// Each exit always deactivates the colour panel and hides a shown purchase-complete
			// panel. It then closes one layer: the shop if it is shown, otherwise the
			// selected-items panel if it is active, otherwise it falls back to the exit button.
			VoidCallback exitCallback = delegate() {
				MySprite.Deactivate(colorPanel);
				
				if (purchaseCompletePanel.IsShown()) {
					purchaseCompletePanel.Hide();
				}
				
				if (avatarShop.IsShown()) {
					avatarShop.Exit();
				} else if (avatarSelectedItemsPanel.isActiveAndEnabled) {
					avatarSelectedItemsPanel.Hide();
				} else {
					exitButton.OnPressExit();
				}
			};
			
			panelLoader.SetCallback(exitCallback);
		}
	}
}
