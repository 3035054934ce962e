/*
 * Shows the avatar's new active products in a pooled scroll grid. Init clones 21 items up front.
 * Refresh reloads the product list, and Render hides every pooled item, then activates and binds
 * one item per product, growing the pool when needed. ResetScroll repositions the grid and fades
 * the list back in after a short timeout.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class ScrollAvatarShopItemView : EventView
	{
		private int timeoutId;
		public GameObject offsetReference;
		
		public UIScrollView scrollView;
		public UIGrid gridView;
		
		[Inject]
		public IAvatarConfigurator avatarConfigurator {get;set;}
		
		[Inject]
		public IAvatarConfiguratorViewState  avatarConfigurationViewState {get;set;}
		
		[Inject]
		public ISession session {get;set;}
		
		private List<OffsetScrollItemView> scroolItemPool = new List<OffsetScrollItemView>();
		private List<IAvatarProduct> products = new List<IAvatarProduct>();
		
		public IAvatarProduct selectedProduct;
		
		public void Init()
		{
			// Later growth clones pool item 0, so offsetReference is no longer needed as a
			// template once this loop has run.
			for (int i = 0; i < 21; i++) {
				CreateScrollItemView(i);
			}
			Destroy(offsetReference);
			MySprite.SetActive(offsetReference, false);
		}
		
		public void Refresh()
		{
			products = avatarConfigurator.GetNewActiveProducts();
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
				MySprite.SetActive(view.gameObject, true);
				view.BindProduct(avatar, product);
				index++;
			}
			
			ResetScroll();
		}
		
		private void ResetScroll ()
		{
			gridView.Reposition();
			scrollView.ResetPosition();
			MyTimer.clearTimeout(timeoutId);
			// Alpha drops to 0 at once and is tweened back to 1 after the 150 timeout. Clearing
			// the previous timeout first stops an older fade from firing after a newer render.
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
		
		private void CreateScrollItemView (int index)
		{
			// Fills every slot from the current pool size up to index. For example, asking for
			// index 25 with 21 pooled items creates items 21 through 25.
			for(int i = scroolItemPool.Count; i <= index; i++) {
				// While the pool is empty the template is cloned; after that, item 0 is. Each
				// clone is placed under its source's parent.
				GameObject source = scroolItemPool.Count > 0 ? scroolItemPool[0].gameObject : offsetReference;
				GameObject item = (GameObject) Instantiate(source);
				item.name = "Scroll Shop Item View " + i;
				item.transform.parent = source.transform.parent;
				MySprite.setScaleXY(item, 1f, 1f);
				MySprite.SetActive(item, true);
				scroolItemPool.Add(item.GetComponent<OffsetScrollItemView>());
			}
		}
	}
}
