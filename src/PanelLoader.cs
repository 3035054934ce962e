/*
 * Keeps a stack of panel models on top of a base object. Go pushes a model, parents it next to the
 * base and places it at its start position. It then runs the show animation, raises its UIPanel
 * depths by 100 and lowers the depth of the panel below. If the model asks for it, Go also
 * animates the lower panel out and deactivates it after AnimationTime. Back pops the top model,
 * destroys it through its hide animation, and reactivates the panel below, raising that panel's
 * depth after the back time. With an empty stack, Back calls the scene callback. SetBaseGameObject
 * must be called before Go.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CoreNS
{
    public class PanelLoader : IPanelLoader {
		public List<PanelLoaderModel> buffer = new List<PanelLoaderModel>();
        private GameObject baseGO;
		private VoidCallback sceneFinalBackcallback;
		/// <summary>
		/// Back works only when all three flags allow it: the global switch, the per-transition
		/// lock and the block set by GoAndBlockMe.
		/// </summary>
		private bool isBackButtonEnable = true;
		private bool localBackButtonEnable = true;
		private bool isBlockMeEnable;

		public PanelLoader () {
		}

		public void EnableBackButton(){
			isBackButtonEnable = true;
		}
		public void DisableBackButton(){
			isBackButtonEnable = false;
		}
		public T Go<T> (PanelLoaderModel model, bool blockMe = false) where T : MonoBehaviour
		{
			var go = this.Go (model, blockMe);
			return go.GetComponent<T> ();
		}
		public GameObject Go (PanelLoaderModel model, bool blockMe = false)
		{
			// Back is locked until the lower panel has been hidden. For example, with the default
			// 0.5 s this happens after 500 ms.
			localBackButtonEnable = false;

			buffer.Add(model);

			// First: sets parent if it does not have
            if (null == model.Parent)
            {
                // Panels become siblings of the base object under the base's parent.
                model.SetParent(this.baseGO.transform.parent.gameObject);
            }

			// The latest Go decides this flag. Once blocked, only SetBaseGameObject or SetCallback
			// clears it.
			this.isBlockMeEnable = blockMe;

			// Second: sets default transform
			model.SetDefaultTransform();
			// Third: runs show animation
			model.RunShowAnimation();
			// Fourth: change depth
			this.SetPanelDepth (model.GameObject);

			// Fifth: Hide the prev panel
			GameObject preGO;
			if (this.buffer.Count <= 1) {
				// Base panel
				preGO = this.baseGO;
			} else {
				// The panel just below the new top is brought back down to its normal depth, so
				// the new panel draws above it.
				preGO = this.buffer [this.buffer.Count - 2].GameObject;
				RestorePanelDepth (preGO);
			}

			if (model.HasToHideLowerPanels) {
				model.hidePrevPanelAnimation (preGO);
				MyTimer.setTimeout (delegate {
					MySprite.Deactivate (preGO);
					localBackButtonEnable = true;
				}, (int)(model.AnimationTime * 1000));
			} else {
				localBackButtonEnable = true;
			}

			// For capturing the events
			int layer = model.GameObject.layer >= this.baseGO.layer ? model.GameObject.layer : this.baseGO.layer;
			MySprite.SetLayer (model.GameObject, layer);
			return model.GameObject;
        }

		public T GoAndBlockMe<T>(PanelLoaderModel model) where T : UnityEngine.MonoBehaviour
		{
			return this.Go<T>(model, true);
		}

		public bool IsBufferEmpty()
		{
			return (this.buffer.Count == 0);
		}
		public void Back ()
        {
			if (isBlockMeEnable) {
				return;
			}
			if (!isBackButtonEnable) {
				return;
			}
			if (!localBackButtonEnable) {
				return;
			}
			// Pops the top model. Its own hide animation and its showPrevPanelAnimation control
			// how the removal and the reveal look.
			if (this.buffer.Count >= 1 && isBackButtonEnable)
			{
				var position = this.buffer.Count - 1;
				var currentModelToRemove = this.buffer[position];

				// First: run the hide animation
				currentModelToRemove.RunHideAnimationAndDestroy();
				this.buffer.RemoveAt (position);
				if (this.buffer.Count >= 1) {
					// Second: Restore prev panel
					var prevPosition = this.buffer.Count - 1;
					var preModel = this.buffer[prevPosition];
					preModel.RestorePositionAndShow ();
					currentModelToRemove.showPrevPanelAnimation (preModel.GameObject);
					// The revealed panel is raised back to the top depth only after the removed
					// panel's back time, for example 200 ms with the base 0.2 s.
					MyTimer.setTimeout (delegate {
						SetPanelDepth(preModel.GameObject);
					}, (int)(currentModelToRemove.AnimationBackTime * 1000));
				} else {
					// First panel
					currentModelToRemove.showPrevPanelAnimation (this.baseGO);
					MySprite.Activate (this.baseGO);
				}
				
			}
			else if (this.sceneFinalBackcallback != null)
			{
				this.sceneFinalBackcallback();
			}
	    }

		public void SetBaseGameObject(GameObject _baseGO)
		{
			this.isBlockMeEnable = false;
			this.baseGO = _baseGO;
		}

		public void SetCallback(VoidCallback _callback)
		{
			this.isBlockMeEnable = false;
			this.sceneFinalBackcallback = _callback;
		}

		public void ClearCallback()
		{
			this.sceneFinalBackcallback = null;
		}

		/// <summary>
		/// This only drops the references; the panel objects are not destroyed here.
		/// </summary>
		public void ClearBufferAndCallback()
		{
			this.buffer.Clear();
			this.sceneFinalBackcallback = null;
		}

		/// <summary>
		/// Matches by object name, which models set to their resource name.
		/// </summary>
		public bool HasPanel(string panelname)
		{
			return this.buffer.Exists(delegate(PanelLoaderModel panel){
				return panel.GameObject.name.Equals(panelname);
			});
		}

		void SetPanelDepth(GameObject go)
		{
			if (null == go) {
				return;
			}
			var panels = go.GetComponentsInChildren<UIPanel>(true);
			foreach (var panel in panels) {
				// Example: a panel at depth 5 becomes 105.
				panel.depth += 100;
			}
		}
		void RestorePanelDepth(GameObject go)
		{
			if (null == go) {
				return;
			}
			var panels = go.GetComponentsInChildren<UIPanel>(true);
			foreach (var panel in panels) {
				// Only depths of 100 or more are lowered, so restoring a panel that was never
				// raised leaves it unchanged; for example, 105 becomes 5 and 5 stays 5.
				if (panel.depth >= 100) {
					panel.depth -= 100;
				}
			}
		}
    }
}
