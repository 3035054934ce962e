/*
 * Two UI flags: a toggled closet filter and a selected-items panel that is shown or hidden.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IAvatarConfiguratorViewState{
		void ToogleMyClosetFilter();
		bool IsMyClosetFilterActive ();
		void HideSelectedItemsPanel ();
		void ShowSelectedItemsPanel ();
		bool IsSelectedItemsPanelHide ();
	}
}
