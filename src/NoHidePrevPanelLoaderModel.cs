/*
 * Panel model that keeps the base slide animations but leaves the panel beneath active instead of
 * hiding it.
 */
using UnityEngine;

namespace CoreNS
{
	public class NoHidePrevPanelLoaderModel : PanelLoaderModel
	{
		public NoHidePrevPanelLoaderModel (string _resourceName) : base(_resourceName) {
		}
		public override bool HasToHideLowerPanels {
			get {
				return false;
			}
		}
    }
}
