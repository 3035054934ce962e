/*
 * Shows a tooltip object while the pointer hovers over this widget and hides it on hover out. Init
 * hides the tooltip and attaches hover and click handlers after a 100 delay. When IsSD is true, a
 * click shows the tooltip and hides it again after 1000; the timeout id is static, so a click on
 * any instance cancels a pending hide started by another.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class HoverCustomChallengeView : View
	{
		[Inject]
		public IPlatformInfo platform { get; set; }

		public string textKey;
		public GameObject hoverObject;
		private bool enabled = true;
		private static int timeoutId = -1;

		public void Init()
		{
			MySprite.Deactivate(hoverObject);

			MyTimer.setTimeout(delegate {
				UIEventListener.Get(base.gameObject).onHover += new UIEventListener.BoolDelegate(this.Hover);
				UIEventListener.Get(base.gameObject).onClick += new UIEventListener.VoidDelegate(this.Click);
			}, 100);
		}

		public void Hover(GameObject go, bool state)
		{
			if(state)
				HoverOver();
			else
				HoverOut();
		}

		public void Click(GameObject go)
		{
			if(platform.IsSD()) {
				MyTimer.clearTimeout(timeoutId);
				Show();
				timeoutId = MyTimer.setTimeout(delegate {
					MySprite.Deactivate(hoverObject);
				}, 1000);
			}
		}

		public void HoverOver()
		{
			Show();
		}

		public void HoverOut()
		{
			MySprite.Deactivate(hoverObject);
		}

		private void Show()
		{
			string text = Trans.GameGet(textKey);
			MySprite.Activate(hoverObject);
			// The label text is set on the tooltip's first child, so that child must carry the
			// UILabel.
			hoverObject.transform.GetChild(0).GetComponent<UILabel>().text = text;
			// Positions the tooltip at this widget's position plus its parent's, offset by 130 and
			// 20: x 50 inside a parent at x 100 puts it at 280.
			float x = MySprite.getX(base.gameObject) + MySprite.getX(base.gameObject.transform.parent.gameObject) + 130;
			float y = MySprite.getY(base.gameObject) + MySprite.getY(base.gameObject.transform.parent.gameObject) + 20;
			MySprite.setXY(hoverObject, x, y);
			MySprite.setScaleXY(hoverObject, 1f, 1f);
		}
	}
}
