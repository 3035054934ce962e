/*
 * Lays out avatar products in a pooled three-row scroll grid. The products are either the
 * components the avatar has active or every product of one category that suits the avatar's sex.
 * Awake sizes the scroll panel by screen aspect, and Init captures the configuration that
 * RenderCategoryItems reads. Both render entry points refill products and call Render. Render
 * binds pooled items and then resets the scroll and fades it in.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class ScrollAvatarometerSelectedItemView : EventView
	{
		private const float DISTANCE_X = 168f;
		private const float DISTANCE_Y = 224f;
		
		private const int ROWS = 3;
		
		private int timeoutId;
		public GameObject offsetReference;
		
		public UIScrollView scrollView;
		public UIPanel scrollViewPanel;
		
		[Inject]
		public IAvatarConfigurator avatarConfigurator {get;set;}
		
		[Inject]
		public IAvatarConfiguratorViewState  avatarConfigurationViewState {get;set;}
		
		[Inject]
		public ISession session {get;set;}
		
		private AvatarConfigurationBase avatarConfig;
		private List<OffsetScrollItemView> scroolItemPool = new List<OffsetScrollItemView>();
		private List<IAvatarProduct> products = new List<IAvatarProduct>();
		
		public IAvatarProduct selectedProduct;
		
		private void Awake ()
		{
			scrollViewPanel = scrollView.GetComponent<UIPanel>();
			// The panel rect changes by screen aspect: 740 wide for 4:3, 840 for 16:10 and 916
			// otherwise. The other three values are the same in all cases.
			if (MyInput.Is4_3()) {
				scrollViewPanel.SetRect(249, -204, 740, 774);
			}
			else if (MyInput.Is16_10()) {
				scrollViewPanel.SetRect(299, -204, 840, 774);
			}
			else {
				scrollViewPanel.SetRect(337, -204, 916, 774);
			}
		}
		
		public void Init()
		{
			avatarConfig = avatarConfigurator.avatarConfiguration;
			MySprite.SetActive(offsetReference, false);
		}
		
		public void RenderSelectedItems()
		{
			IAvatar avatar = avatarConfigurator.GetAvatar();
			AvatarConfigurationBase avatarConfiguration = avatarConfigurator.avatarConfiguration;
			
			// The list is cleared and rebuilt on every call, so it reflects the avatar's
			// components at call time.
			products.Clear();
			
			foreach (IAvatarComponent component in avatar.GetComponents()) {
				// Background components are skipped. Each kept entry is the configuration's
				// product for that component's type and id.
				if (component.IsActived() && component.Type != "background") {
					products.Add(avatarConfiguration.GetComponent(component.Type, component.Id));
				}
			}
			
			Render();
		}
		
		public void RenderCategoryItems(string category)
		{
			IAvatar avatar = avatarConfigurator.GetAvatar();
			string categoryToBind = category;
			
			// Clearing selectedProduct means that switching category never carries a selection
			// over.
			selectedProduct = null;
			products.Clear();
			
			for(int i=0; i < avatarConfig.CountComponents(categoryToBind); i++) {
				IAvatarProduct product = avatarConfig.GetComponent(categoryToBind, i);
				// A product is added when the avatar's sex check and the product's matching
				// availability flag both hold.
				if (avatar.Sex.IsMan() && product.IsManAvailable()) {
					products.Add(avatarConfig.GetComponent(categoryToBind, i));
				}
				
				if (avatar.Sex.IsWoman() && product.IsWomanAvailable()) {
					products.Add(avatarConfig.GetComponent(categoryToBind, i));
				}
			}
		
			Render();
		}
		
		private void Render()
		{
			int index = 0;
			IAvatar avatar = avatarConfigurator.GetAvatar();
			HideAll();
			
			for (int i = 0; i < products.Count; i++) {
				IAvatarProduct product = products[i];
				OffsetScrollItemView view = GetScrollItemView(index);
				MySprite.Activate(view.gameObject);
				view.BindProduct(avatar, product);
				
				// The pool index advances only when the item reports a bound product. A product
				// that does not bind therefore leaves its slot to be bound again by the next
				// product.
				if (view.HasProductBinded()) {
					index++;
				}
			}
			
			ResetScroll();
		}
		
		private void ResetScroll ()
		{
			scrollView.ResetPosition();
			MyTimer.clearTimeout(timeoutId);
			// Alpha is set to 0 at once and tweened back to 1 after the 150 timeout. Clearing the
			// stored id cancels a fade still pending from an earlier render.
			TweenAlpha.Begin(scrollView.gameObject, 0f, 0f, 0f);
			timeoutId = MyTimer.setTimeout(delegate {
				TweenAlpha.Begin(scrollView.gameObject, 0.15f, 1f, 0f);
			}, 150);
		}

		private void HideAll ()
		{
			foreach (OffsetScrollItemView view in scroolItemPool)
			{
				MySprite.SetActive(view.gameObject, false);
			}
		}

		private OffsetScrollItemView GetScrollItemView (int index)
		{
			if (index >= scroolItemPool.Count) {
				CreateScrollItemView(index);
			}
			
			return scroolItemPool[index];
		}
		
		private void SortProducts ()
		{
			products.Sort(delegate(IAvatarProduct productA, IAvatarProduct productB) {
						if (avatarConfig.GetProductPosition(productA, avatarConfigurator.GetAvatar().Sex) < avatarConfig.GetProductPosition(productB, avatarConfigurator.GetAvatar().Sex))
							return -1;
						else if (avatarConfig.GetProductPosition(productA, avatarConfigurator.GetAvatar().Sex) > avatarConfig.GetProductPosition(productB, avatarConfigurator.GetAvatar().Sex))
							return 1;
						else if (avatarConfig.GetProductPosition(productA, new Man()) < avatarConfig.GetProductPosition(productB, new Man()))
							return -1;
						else if (avatarConfig.GetProductPosition(productA, new Man()) > avatarConfig.GetProductPosition(productB, new Man()))
							return 1;

						return 0;
					});
		}
		
		private void CreateScrollItemView (int index)
		{
			// Creates every missing slot from the pool size up to index, cloning offsetReference
			// under the same parent.
			for(int i = scroolItemPool.Count; i <= index; i++) {
				GameObject item = (GameObject) Instantiate(offsetReference);
				item.name = "Scroll Product View " + i;
				item.transform.parent = offsetReference.transform.parent;
				
				// Items fill columns of ROWS. For index 4: floor(4/3) - 1 = 0, so x is 0, and 4 %
				// 3 = 1 puts y 224 below the template. Indices 0 to 2 give x -168.
				float distanceX = DISTANCE_X*(float)(System.Math.Floor((float)index / ROWS) - 1);
				
				MySprite.setX(item, distanceX);
				MySprite.setY(item, MySprite.getY(offsetReference) + (-DISTANCE_Y*(index % ROWS)));
				MySprite.setScaleXY(item, 1f, 1f);
				MySprite.SetActive(item, true);
				scroolItemPool.Add(item.GetComponent<OffsetScrollItemView>());
			}
		}
	}
}
