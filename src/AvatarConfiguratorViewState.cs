/*
 * Keeps two UI flags shared as a singleton by the avatar editor: a closet filter that each call
 * toggles, and a selected-items panel hidden flag set explicitly. Both start false.
 */
namespace CoreNS
{
	public class AvatarConfiguratorViewState : IAvatarConfiguratorViewState
	{
		private bool isMyClosetActive;
		private bool isSelectedItemsPanelHide;
				
		public void ToogleMyClosetFilter()
		{
			isMyClosetActive = !isMyClosetActive;
		}

		public bool IsMyClosetFilterActive()
		{
			return isMyClosetActive;
		}
		
		public void HideSelectedItemsPanel()
		{
			isSelectedItemsPanelHide = true;
		}		
		
		public void ShowSelectedItemsPanel()
		{
			isSelectedItemsPanelHide = false;
		}

		public bool IsSelectedItemsPanelHide()
		{
			return isSelectedItemsPanelHide;
		}
	}
}
