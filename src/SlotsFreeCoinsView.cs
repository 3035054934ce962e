/*
 * Shows a free-coins modal for slots. LoadAssetsAndShow loads the slots-home bundle, points the
 * slots atlas at the bundle's atlas, and calls Show one tick later. Show blurs the background,
 * starts the endless shine spin, fills in the daily free coin amount and slides the modal to y 0.
 * Hide slides it out, pauses the spin and removes the blur.
 */
using UnityEngine;

namespace CoreNS {
	public class SlotsFreeCoinsView : FacebookActionView {
		[Inject]
		public ISession session { get; set; }

		[Inject]
		public ISceneController SceneController { get; set; }

		[Inject]
		public IAssetsBundleManager assetsBundleManager { get; set; }
		
		[Inject]
		public ApplicationConfiguration appConfig { get; set; }

		[Inject]
		public IBlurManager BlurManager { get; set; }

		[Inject]
		public DailyCoinsFlag DailyCoinsFlag { get; set; }

		public UIAtlas slotsAtlasRef;
		public UIWidget modalBg;
		public UISprite shine;
		public UILabel TextLabel;

		private LTDescr animation;

		// Called by Binder
		public void Init() {
			// Parks the modal at y -750 and deactivates the view. Hide later leaves it at y 750,
			// and Show tweens from wherever it sits to 0.
			MySprite.setY (this.modalBg, -750);
			MySprite.Deactivate (this);
		}

		public void LoadAssetsAndShow(){
			this.assetsBundleManager.LoadAssetBundle ("slots-home",  this.appConfig.AppCacheVersion,  (IAssetsBundleWrapper wrapper)  => {
				UIAtlas newAtlas = wrapper.GetAsset<GameObject>("slots-home-1.prefab").GetComponent<UIAtlas>();
				// Setting replacement makes widgets that use slotsAtlasRef draw from the
				// downloaded atlas.
				this.slotsAtlasRef.replacement = newAtlas;
				MyTimer.Defer(delegate {
					this.Show();
				});
			});
		}

		public void Show() {
			MySprite.Activate (this.gameObject);
			this.BlurManager.blurOn();
			this.RotateRays();
			string text = Trans.Slots.FREE_COINS_HOME_PANEL;
			TextLabel.text = Trans.Vars(text, new System.Collections.Generic.Dictionary<string, string>() {
				{"coins", MyUtils.NumberToPoints(this.DailyCoinsFlag.SlotsFreeCoins())}
			});
			LeanTween.moveLocalY(this.modalBg.gameObject, 0, 0.5f).setEaseOutCubic();
		}

		private void RotateRays() {
			System.Action rotation2 = null;
			// Two actions chain each other: rotate to 179.99 over 5 s, snap to -179.99, rotate to
			// 0 over 5 s, then repeat, giving a continuous spin. animation always holds the latest
			// tween so that Hide can pause it.
			System.Action rotation1 = delegate {
				this.animation = LeanTween.rotateZ(this.shine.gameObject, 179.99f, 5f).setOnComplete(rotation2);
				};
			rotation2 = delegate {
				MySprite.setRotation(this.shine.gameObject, -179.99f);
				this.animation = LeanTween.rotateZ(this.shine.gameObject, 0, 5f).setOnComplete(rotation1);
				};

			rotation1();
		}

		public void GoToSlots() {
			this.SceneController.GoToSlots ();
		}

		public void Hide() {
			LeanTween.moveLocalY(this.modalBg.gameObject, 750, 0.5f).setEaseOutCubic().setOnComplete(delegate {
				if(this.animation != null) {
					this.animation.pause();
				}
				this.BlurManager.blurOff();
				MySprite.Deactivate(this.gameObject);
			});
		}		
	}
}
