/*
 * Opens UI panels from a PanelLoaderModel, either as a typed MonoBehaviour or as a raw GameObject,
 * with an optional block flag. It also navigates back through a panel buffer, manages one attached
 * callback and can enable or disable the back button.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IPanelLoader
	{
		void EnableBackButton ();
		void DisableBackButton ();
		/// <summary>
		/// blockMe defaults to false, so a plain Go call does not request blocking.
		/// </summary>
		T Go<T> (PanelLoaderModel model, bool blockMe = false) where T : MonoBehaviour;
		GameObject Go (PanelLoaderModel model, bool blockMe = false);
		T GoAndBlockMe<T> (PanelLoaderModel model) where T : MonoBehaviour;
		void Back ();
		void SetBaseGameObject (GameObject baseGO);
		void SetCallback (VoidCallback callback);
		void ClearBufferAndCallback ();
		void ClearCallback ();
		bool HasPanel (string panelname);
		bool IsBufferEmpty ();
	}
}
