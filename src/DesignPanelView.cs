/*
 * Design shop panel. It loads the store atlas bundle, builds one tile per design from a hidden
 * template, and hosts the preview. Init starts the bundle load and shows the loader, and
 * FixedUpdate reports progress meanwhile. When the bundle arrives, OnAssetLoaded fills storeAtlas,
 * which the tiles and preview share, and only then renders the grid. Buying sends a CHECKOUT_CART
 * event; the mediator then calls OnPurchaseSuccess or OnPurchaseError, and on success the
 * remembered design is activated in the slot chosen by isPrimaryDesign.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;
using System.Collections.Generic;

namespace CoreNS
{
	public class DesignPanelView : ContextEventView
	{
		public const string RESOURCES_NAME = "Shop/Design Shop Panel";
		public const string RESOURCES_NAME_SECONDARY = "Shop/Secondary Design Shop Panel";

		public UIGrid grid;
		public UIScrollView scroll;
		public DesignItemView itemReference;
		public GameObject vipAdvice;
		public DesignItemPreviewView itemPreview;
		public UILabel loadingText;

		private List<DesignItemView> items;
		private IDesign designToPurchase;
		private IAssetsBundleWrapper assetsBundleWrapper;
		public List<UIAtlas> storeAtlas;

		public bool isPrimaryDesign = true;

		private const string STORE_ASSETS_BUNDLE_NAME = "store-atlas";

		[Inject]
		public ISceneController sceneController { get; set; }

		[Inject]
		public IDesignManager designManager { get; set; }

		[Inject]
		public IProductManager productManager { get; set; }

		[Inject]
		public ISession session { get; set; }

		[Inject]
		public ILoaderPanelLauncher loaderPanelLauncher { get; set; }

		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher { get; set; }

		[Inject]
		public IPanelLoader panelLoader { get; set; }

		[Inject]
		public AssetContainer assetsContainer { get; set; }

		[Inject]
		public IAssetsBundleManager assetsBundleManager { get; set; }

		[Inject]
		public ApplicationConfiguration appConfig { get; set; }

		public void Init ()
		{
			MySprite.Deactivate (itemReference.gameObject);
			items = new List<DesignItemView> ();
			storeAtlas = new List<UIAtlas> ();

			LoadAtlas ();

			if (null != itemPreview) {
				itemPreview.designPanelView = this;
			}
		}

		private void FixedUpdate ()
		{
			// There is nothing to report until LoadAtlas has stored a wrapper.
			if (assetsBundleWrapper == null) {
				return;
			}

			// Once progress reaches 1, the loader is hidden; below that, the fraction is passed to
			// the loader.
			if (assetsBundleWrapper.Progress () >= 1f) {
				loaderPanelLauncher.HideLoading ();
			} else {
				loaderPanelLauncher.UpdateLoadingProgress (assetsBundleWrapper.Progress ());
			}
		}

		private void LoadAtlas ()
		{
			loaderPanelLauncher.ShowLoading ();

			if (null != loadingText) {
				MySprite.Activate (loadingText);
			}

			assetsBundleWrapper = assetsBundleManager.LoadAssetBundle (STORE_ASSETS_BUNDLE_NAME, appConfig.AppCacheVersion, OnAssetLoaded);
		}

		private void OnAssetLoaded (IAssetsBundleWrapper wrapper)
		{
			try {
				// Derives the bundle's folder path by stripping the store-001 file name, with any
				// of its three extensions, from the first asset name. For example,
				// a/b/store-001.png becomes a/b/.
				var noExtensionPath = wrapper.GetAssetNames () [0].Replace ("store-001.prefab", string.Empty).Replace ("store-001.mat", string.Empty).Replace ("store-001.png", string.Empty);

				// Loads prefabs store-001 up to the configured count, zero-padded to three digits.
				// A count of 3 gives store-001, store-002 and store-003, added in that order, so
				// atlas lookups check lower numbers first.
				for (var i = 1; i <= assetsContainer.StoreAtlasCount; i++) {
					var assetName = noExtensionPath + "store-" + i.ToString ("000") + ".prefab";
					var assetOjb = wrapper.GetAsset<GameObject> (assetName);
					storeAtlas.Add (assetOjb.GetComponent<UIAtlas> ());
				}

				HideLoader ();

				Render ();
				SoftShow ();
				scroll.ResetPosition ();
			} catch {
			}
		}

		private void HideLoader ()
		{
			loaderPanelLauncher.HideLoading ();
			if (null != loadingText) {
				MySprite.Deactivate (loadingText);
			}
		}

		/// <summary>
		/// Re-renders the existing tiles and the preview without recreating them, so their buttons
		/// reflect a new active design or purchase.
		/// </summary>
		public void Refresh ()
		{
			items.ForEach ((DesignItemView item) => {
				item.Render ();
			});

			if (null != itemPreview) {
				itemPreview.Render ();
			}
		}

		public void ShowPreview (IDesign design)
		{
			SoftHide ();
			if (null != itemPreview) {
				itemPreview.BindDesign (design);
			}
		}

		public void HidePreview ()
		{
			SoftShow ();
			if (null != itemPreview) {
				itemPreview.Hide ();
			}
		}

		/// <summary>
		/// Remembers the design so the success handler can activate it, then dispatches a
		/// one-product cart. A second buy before the result replaces the remembered design.
		/// </summary>
		public void BuyDesign (IDesign design)
		{
			designToPurchase = design;

			ICart cart;
			var products = new List<IProduct> ();
			products.Add (design);
			cart = Cart.Create (products);

			contextDispatcher.Dispatch ("CHECKOUT_CART", cart);
		}

		public void OnPurchaseSuccess ()
		{
			loaderPanelLauncher.Hide ();
			notificationPanelLauncher.Toast (Trans.Shop.SUCCESS_PURCHASE);
			// Null when no buy from this panel is pending, for example after an error has cleared
			// it.
			if (designToPurchase != null) {
				if (isPrimaryDesign) {
					designManager.ActivateDesign (designToPurchase);
				} else {
					designManager.ActivateSecondaryDesign (designToPurchase);
				}
				designToPurchase = null;
			}
			Refresh ();
		}

		public void OnPurchaseError ()
		{
			designToPurchase = null;
			loaderPanelLauncher.Hide ();
			notificationPanelLauncher.Toast (Trans.Shop.ERROR_PURCHASE);
		}

		public void ShowBuyCoins ()
		{
			var loaderModel = new DefaultPanelLoaderModel ("Shop/Chip Shop Panel");
			var panel = panelLoader.Go (loaderModel);
		}

		public void ShowBuyVip ()
		{
			var loaderModel = new DefaultPanelLoaderModel ("Shop/Vip Shop Panel");
			var panel = panelLoader.Go (loaderModel);
		}

		private void SoftHide ()
		{
			MySprite.TweenAlphaAni (scroll.gameObject, 0f, 0.5f);
			MySprite.TweenAlphaAni (vipAdvice, 0f, 0.5f);
		}

		private void SoftShow ()
		{
			MySprite.TweenAlphaAni (scroll.gameObject, 1f, 0.5f);
			MySprite.TweenAlphaAni (vipAdvice, 1f, 0.5f);
		}

		private void OnHideComplete ()
		{
			MySprite.Activate (scroll.gameObject);
			if (null != itemPreview) {
				itemPreview.FastHide ();
			}
		}

		/// <summary>
		/// Each tile gets the next offset, so the tiles fade in one after another. Afterwards the
		/// template is deactivated so only the clones show.
		/// </summary>
		private void Render ()
		{
			var animationOffset = 0;
			var designs = isPrimaryDesign ? designManager.FindAll () : designManager.FindAllSecondary ();
			designs.ForEach ((design) => {
				var designView = CreateDesignView ();
				designView.BindDesign (design, animationOffset);
				animationOffset++;
			});
			MySprite.Deactivate (itemReference.gameObject);
			grid.Reposition ();
			scroll.ResetPosition ();
		}

		/// <summary>
		/// Clones the template under the same parent and gives it the panel's session, managers,
		/// the panel itself and the shared atlas list, which the tile has no other way to get. The
		/// name uses the count before adding, so the first clone is Design 0.
		/// </summary>
		private DesignItemView CreateDesignView ()
		{
			var referenceGameObject = itemReference.gameObject;
			var designGameObject = UnityEngine.Object.Instantiate (referenceGameObject);
			designGameObject.name = "Design " + items.Count;
			designGameObject.transform.parent = referenceGameObject.transform.parent;
			MySprite.setScaleXY (designGameObject, 1f, 1f, -1f);

			MySprite.SetActive (designGameObject, true);
			designGameObject.GetComponent<DesignItemView> ().session = session;
			designGameObject.GetComponent<DesignItemView> ().designManager = designManager;
			designGameObject.GetComponent<DesignItemView> ().productManager = productManager;
			designGameObject.GetComponent<DesignItemView> ().designPanelView = this;
			designGameObject.GetComponent<DesignItemView> ().storeAtlas = storeAtlas;

			items.Add (designGameObject.GetComponent<DesignItemView> ());

			return items [items.Count - 1];
		}
	}
}
