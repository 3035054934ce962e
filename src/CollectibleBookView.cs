/*
 * Shows the collectibles book: a paged grid of cards per topic, with topic tabs that unlock as the
 * player owns more core-book collectibles. Init wires the tabs and buttons and preloads the
 * collectibles asset bundle after a short random delay. Show hides the panel off-screen and
 * requests the bundle again, showing a loading panel only if loading runs past 200 ms. When the
 * bundle is ready, OnCollectiblesAssetsLoaded installs the card atlases, fades the panel in and
 * renders either the page holding a highlighted card or the landmarks topic. Every render path
 * shares page, currentTopic and highLightCollectible, and a pending purchase is remembered until
 * the mediator relays its result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class CollectibleBookView : ContextEventView
	{
		public const string COLLECTIBLES_ASSETS_BUNDLE_NAME = "collectibles";
		public const int COLLECTIBLES_PER_PAGE = 12;
		/// <summary>
		/// Every 20 owned core collectibles unlock one more topic tab beyond the first four.
		/// </summary>
		public const int COLLECTIBLES_TO_UNLOCK_NEXT_TOPIC = 20;
		/// <summary>
		/// Number of bundles the loading progress waits for; FixedUpdate stops reporting once
		/// loadedAssets reaches it.
		/// </summary>
		public const int ASSETS_TO_LOAD = 1;

		public UILabel topicLabel;
		public List<UIButton> topicTabs;
		public UISprite nextTab;
		public UISprite prevTab;
		public UISprite closeTab;
		public List<CollectibleView> collectibleViews;
		/// <summary>
		/// Card atlases from the collectibles bundle; CollectibleView searches them by sprite name,
		/// so they must be filled before any card is bound.
		/// </summary>
		public List<UIAtlas> AllAtlas{ get; private set; }
		public UIWidget showNextTopicCollider;
		public UIAtlas atlasRef;

		/// <summary>
		/// Wrapper of the latest bundle request; FixedUpdate reads its progress while the loading
		/// panel is shown.
		/// </summary>
		private IAssetsBundleWrapper collectiblesAssetWrapper;
		private int loadedAssets = 0;
		private bool isLoadingShown = false;
		/// <summary>
		/// Handle of the delayed loading-panel timer, cleared when the bundle arrives while the
		/// book is shown.
		/// </summary>
		private int showLoadingTimer = -1;
		private bool isShown = false;

		private int page = 0;
		/// <summary>
		/// Card to jump to and animate after loading; cleared after use, on a tab change and on
		/// close.
		/// </summary>
		private Collectible highLightCollectible;
		/// <summary>
		/// Set by BuyCollectible so that purchase results are handled only for a checkout this book
		/// started.
		/// </summary>
		private Collectible collectibleToPurchase;
		private Topic currentTopic = new Topic ("landmarks");

		[Inject]
		public ILoaderPanelLauncher loaderPanelLauncher{ get; set; }

		[Inject]
		public IAssetsBundleManager assetsBundleManager{ get; set; }

		[Inject]
		public ApplicationConfiguration appConfig{ get; set; }

		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher{ get; set; }

		private CollectibleConfiguration collectibleConfiguration {
			get{ return appConfig.CollectibleConfiguration; }
		}

		public void Init ()
		{
			// Parks the panel far off-screen and inactive until a Show and a loaded bundle bring
			// it back.
			MySprite.setY (this, 9000f);

			// Seeded from the clock ticks; used only to vary the preload delay below.
			var r = new System.Random((int) System.DateTime.Now.Ticks);

			AllAtlas = new List<UIAtlas>();

			MySprite.Deactivate (this);

			collectibleToPurchase = null;

			for (int i = 0; i < topicTabs.Count; i++) {
				UIEventListener.Get (topicTabs[i].gameObject).onClick = ShowTab;
			}
				
			// Each card needs this book as its parent, both for buying and for finding its atlas.
			collectibleViews.ForEach(delegate(CollectibleView view){
				view.InjectParent(this);
			});

			UIEventListener.Get (closeTab.gameObject).onClick = Close;
			UIEventListener.Get (nextTab.gameObject).onClick = NextPage;
			UIEventListener.Get (prevTab.gameObject).onClick = PrevPage;

			// Starts the bundle request 1800 to 1999 ms after Init, before the book is first
			// opened.
			MyTimer.setTimeout (delegate() {
				collectiblesAssetWrapper = assetsBundleManager.LoadAssetBundle (COLLECTIBLES_ASSETS_BUNDLE_NAME, appConfig.AppCacheVersion, OnCollectiblesAssetsLoaded);
			}, r.Next (1800, 2000));

			MySprite.Deactivate (nextTab);
			MySprite.Deactivate (prevTab);

			page = 0;
		}

		/// <summary>
		/// Opens the book on the page holding the given card; the jump happens once the bundle has
		/// loaded.
		/// </summary>
		public void Show(Collectible highLightCollectible)
		{
			this.highLightCollectible = highLightCollectible;
			Render ();
			contextDispatcher.Dispatch(CollectibleViewEvents.COLLECTIBLES_BOOK_OPEN);
		}

		/// <summary>
		/// Opens the book without a highlight; when opened from home, it also toasts a tip if the
		/// player owns no core collectibles.
		/// </summary>
		public void Show(bool openFromHome)
		{
			highLightCollectible = null;
			Render ();

			if(openFromHome){
				ShowMiniSlotsTip();
			}

			contextDispatcher.Dispatch(CollectibleViewEvents.COLLECTIBLES_BOOK_OPEN);
		}

		public void NextPage(GameObject obj)
		{
			page++;
			ShowTopic (currentTopic);
		}

		public void PrevPage(GameObject obj)
		{
			// Keeps page at zero or above.
			if(page != 0){
				page--;
			}

			ShowTopic (currentTopic);
		}

		/// <summary>
		/// Toasts how many more owned core collectibles unlock the next tab. Example with 8 tabs
		/// and 45 owned: floor(45/20) = 2 gives index 6, and 20 - 45 % 20 = 15 are left. Nothing is
		/// shown once every tab is unlocked.
		/// </summary>
		public void ShowUnlockNextTopicMessage()
		{
			var collectibles = collectibleConfiguration.ListByBook ("core");
			var ownCollectibles = collectibles.FindAll(collectible => collectible.Stock() > 0);

			float totalOwnCollectibles = ownCollectibles.Count;
			int nextTopicIndex = Math.Min (topicTabs.Count, 4 + (int)Mathf.Floor (totalOwnCollectibles / COLLECTIBLES_TO_UNLOCK_NEXT_TOPIC));

			if (nextTopicIndex >= topicTabs.Count) {
				return;
			}
				
			string nextTopic = Trans.Get("MiniSlots/collectible_" + topicTabs[nextTopicIndex].name).ToUpper();
			float collectibleLeft = COLLECTIBLES_TO_UNLOCK_NEXT_TOPIC - ((int)totalOwnCollectibles % COLLECTIBLES_TO_UNLOCK_NEXT_TOPIC);
			string message = Trans.MiniSlots.collectibles_to_next_topic
								 .Vars(new Dictionary<string, string>{
									{"number", collectibleLeft.ToString()},
									{"topic", nextTopic}
								 });

			// Uses the singular text when exactly one collectible is missing.
			if(collectibleLeft == 1){
				message = Trans.MiniSlots.collectibles_to_next_topic_single
					              .Vars(new Dictionary<string, string>{
					                    {"number", collectibleLeft.ToString()},
					                    {"topic", nextTopic}
				              });
			}

			notificationPanelLauncher.Toast(message);
		}
			
		/// <summary>
		/// Hides the panel and requests the bundle; the 200 ms timer shows the loading panel only
		/// for slower loads, and the loaded handler cancels that timer.
		/// </summary>
		private void Render()
		{
			MySprite.setY (this, 9000f);
			// Sets alpha to 0 at once, so the panel stays invisible until the loaded handler fades
			// it in over 0.4 s.
			TweenAlpha.Begin (this.gameObject, 0, 0, 0);
			isShown = true;

			showLoadingTimer = MyTimer.setTimeout (delegate() {
				isLoadingShown = true;
				loaderPanelLauncher.ShowLoading();
				MySprite.Activate(this);
			}, 200);

			collectiblesAssetWrapper = assetsBundleManager.LoadAssetBundle (COLLECTIBLES_ASSETS_BUNDLE_NAME, appConfig.AppCacheVersion, OnCollectiblesAssetsLoaded);
		}

		/// <summary>
		/// Uses the same unlock count as ShowUnlockNextTopicMessage: the first nextTopicIndex tabs
		/// are usable, the next tab is shown disabled with showNextTopicCollider over it, and the
		/// rest stay hidden.
		/// </summary>
		private void RenderTabs()
		{
			var collectibles = collectibleConfiguration.ListByBook ("core");
			var ownCollectibles = collectibles.FindAll(collectible => collectible.Stock() > 0);

			float totalOwnCollectibles = ownCollectibles.Count;
			int nextTopicIndex = Math.Min (topicTabs.Count, 4 + (int)Mathf.Floor (totalOwnCollectibles / COLLECTIBLES_TO_UNLOCK_NEXT_TOPIC));

			MySprite.setY(showNextTopicCollider, 150);

			// Resets every tab to its normal sprite and hides it, then marks the current topic's
			// tab as pressed; this relies on sprite names containing "normal" or "pressed".
			topicTabs.ForEach (delegate(UIButton tab) {
				tab.normalSprite = tab.normalSprite.Replace("pressed", "normal");

				MySprite.Deactivate(tab);

				if(tab.name == currentTopic.Name){
					tab.normalSprite = tab.normalSprite.Replace("normal", "pressed");
				}
			});

			for(int i=0; i<nextTopicIndex; i++){
				MySprite.Activate(topicTabs[i]);
				topicTabs[i].isEnabled = true;
			}

			// Moves the collider to the locked tab's height; with no locked tab it stays at y 150.
			if(topicTabs.Count > nextTopicIndex){
				float y = MySprite.getY(topicTabs[nextTopicIndex]);
				MySprite.Activate(topicTabs[nextTopicIndex]);
				topicTabs[nextTopicIndex].isEnabled = false;
				MySprite.setY(showNextTopicCollider, y);
			}
		}
			
		/// <summary>
		/// Binds up to 12 cards for the current page; views past the last card of a partial page
		/// are hidden. NextPage relies on nextTab being hidden on the last page.
		/// </summary>
		public void ShowTopic(Topic topic)
		{
			currentTopic = topic;

			var collectibles = collectibleConfiguration.ListByTopic(topic.Name);
			// Example: with 30 cards, page 2 takes GetRange(24, min(12, 6)), which is the last 6
			// cards.
			var collectiblesOfPage = collectibles.GetRange(page*COLLECTIBLES_PER_PAGE, Math.Min(COLLECTIBLES_PER_PAGE, collectibles.Count - page*COLLECTIBLES_PER_PAGE));
			var currentPage = page + 1;
			var totalPages = collectibles.Count / COLLECTIBLES_PER_PAGE;

			topicLabel.text = Trans.Get ("MiniSlots/collectible_" + topic.Name) + " (" + currentPage + "/" + totalPages + ")";

			for (int i = 0; i < COLLECTIBLES_PER_PAGE; i++) {
				if (i >= collectiblesOfPage.Count) {
					MySprite.Deactivate (collectibleViews [i]);
					continue;
				}
				MySprite.Activate (collectibleViews [i]);
				var collectible = collectiblesOfPage [i];
				// Reference equality with the card passed to Show decides which card animates.
				var highlight = collectible == highLightCollectible;
				collectibleViews [i].BindCollectible (collectible, highlight);
			}

			if (page > 0) {
				MySprite.Activate (prevTab);
			} else {
				MySprite.Deactivate (prevTab);
			}

			int dataEndIndex = (page + 1) * COLLECTIBLES_PER_PAGE;

			if (collectibles.Count > dataEndIndex) {
				MySprite.Activate (nextTab);
			} else {
				MySprite.Deactivate (nextTab);
			}
			// Tabs are redrawn on every page change so the pressed tab follows currentTopic.
			RenderTabs();
		}

		/// <summary>
		/// Sets page to the one holding the card (for example, index 25 gives page 2), shows the
		/// card's topic, then clears the highlight so later renders don't repeat the animation. A
		/// card missing from its topic list gives index -1, which integer division turns into page
		/// 0.
		/// </summary>
		private void ShowHighlightCollectible(Collectible collectible)
		{
			if(collectible == null){
				return;
			}

			var collectibles = collectibleConfiguration.ListByTopic(collectible.Topic.Name);
			var collectibleIndex = collectibles.IndexOf(collectible);
			var calculatedPage = Mathf.Floor(collectibleIndex / COLLECTIBLES_PER_PAGE);

			page = (int)calculatedPage;
			ShowTopic(collectible.Topic);
			highLightCollectible = null;
		}

		/// <summary>
		/// Remembers the card and dispatches a one-item cart to checkout; the mediator forwards the
		/// result to OnPurchaseSuccess or OnPurchaseError.
		/// </summary>
		public void BuyCollectible(Collectible collectible)
		{
			collectibleToPurchase = collectible;
			var cart = Cart.Create (new List<IProduct> () { collectible });
			contextDispatcher.Dispatch ("CHECKOUT_CART", cart);
		}

		/// <summary>
		/// Ignores results for purchases this book did not start; on success, re-renders the topic
		/// so the stock counts update.
		/// </summary>
		public void OnPurchaseSuccess()
		{
			if (collectibleToPurchase == null) {
				return;
			}

			loaderPanelLauncher.Hide ();
			notificationPanelLauncher.Toast (Trans.Shop.SUCCESS_PURCHASE);
			ShowTopic (collectibleToPurchase.Topic);
			collectibleToPurchase = null;
		}

		public void OnPurchaseError()
		{
			if (collectibleToPurchase == null) {
				return;
			}

			collectibleToPurchase = null;
			loaderPanelLauncher.Hide ();
			notificationPanelLauncher.Toast (Trans.Shop.ERROR_PURCHASE);
		}

		public void Close(GameObject obj)
		{
			Close ();
		}

		/// <summary>
		/// Stops card particles, moves the panel off-screen, announces the close and then
		/// deactivates the panel.
		/// </summary>
		public void Close()
		{
			isShown = false;
			highLightCollectible = null;
			collectibleViews.ForEach (delegate(CollectibleView view) {
				view.Reset();
			});
			MySprite.setY (this, 9000f);
			contextDispatcher.Dispatch(CollectibleViewEvents.COLLECTIBLES_BOOK_CLOSED);
			MySprite.Deactivate (this);
		}

		/// <summary>
		/// Feeds bundle progress to the loading panel only while it is shown and before the bundle
		/// has loaded.
		/// </summary>
		private void FixedUpdate() 
		{
			if (!isLoadingShown || loadedAssets >= ASSETS_TO_LOAD) {
				return;
			}

			loaderPanelLauncher.UpdateLoadingProgress (collectiblesAssetWrapper.Progress ());
		}

		private void OnCollectiblesAssetsLoaded(IAssetsBundleWrapper wrapper)
		{
			try{
				// Unity compares a destroyed object equal to null, so a callback that arrives
				// after the view is destroyed stops here.
				if(this == null){
					return;
				}

				MySprite.setY(this, 0f);

				// Clears the list first so repeated loads, from Init and from each Show, don't
				// pile up duplicate atlases.
				AllAtlas.Clear();

				AllAtlas.Add (wrapper.GetAsset<GameObject> ("collectibles-00.prefab").GetComponent<UIAtlas> ());
				AllAtlas.Add (wrapper.GetAsset<GameObject> ("collectibles-01.prefab").GetComponent<UIAtlas> ());
				AllAtlas.Add (wrapper.GetAsset<GameObject> ("collectibles-02.prefab").GetComponent<UIAtlas> ());

				TweenAlpha.Begin (this.gameObject, 0.4f, 1f, 0);

				var atlas = wrapper.GetAsset<GameObject> ("collectibles-00.prefab").GetComponent<UIAtlas> ();
				// Points the reference atlas at the first loaded atlas, so widgets that use
				// atlasRef draw from it.
				atlasRef.replacement = atlas;

				loadedAssets++;

				// Only a shown book cancels the loading timer and hides the loader; the preload
				// from Init leaves the book inactive.
				if(isShown){
					MyTimer.clearTimeout(showLoadingTimer);
					MySprite.Activate(this);
					loaderPanelLauncher.HideLoading();
				}

				var hasHighlight = highLightCollectible != null;
				if(hasHighlight) {
					ShowHighlightCollectible(highLightCollectible);
				}
				else{
					ShowTopic (new Topic ("landmarks"));
				}
			}catch{
				//something happen when is on load
			}
		}

		/// <summary>
		/// Tab buttons are named after their topic, so the clicked object's name selects the topic,
		/// starting at page 0.
		/// </summary>
		private void ShowTab(GameObject obj)
		{
			var topicName = obj.name;
			page = 0;
			highLightCollectible = null;
			ShowTopic(new Topic (topicName));
		}

		private void LoadTopic(string topic)
		{
			var collectibles = collectibleConfiguration.ListByTopic (topic);
			for(int i = 0; i < collectibles.Count; i++){
				collectibleViews[i].BindCollectible(collectibles[i]);
			}
		}

		private void ShowMiniSlotsTip()
		{
			var collectibles = collectibleConfiguration.ListByBook ("core");
			var ownCollectibles = collectibles.FindAll(collectible => collectible.Stock() > 0);

			if (ownCollectibles.Count == 0) {
				notificationPanelLauncher.Toast (Trans.MiniSlots.collectibles_play_minislots);
			}
		}
	}
}
