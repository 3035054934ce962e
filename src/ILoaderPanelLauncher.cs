/*
 * Shows or hides a loader panel and its loading indicator, with progress given as a float.
 */
using UnityEngine;

namespace CoreNS{
	public interface ILoaderPanelLauncher {
		void Show();
		void Hide();
		void ShowLoading ();
		void HideLoading ();
		void UpdateLoadingProgress(float progress);
	}
}
