/*
 * Runs the mini slots bonus card panel. Show resets every card, starts a 200 ms timer for the
 * loading panel and requests three asset bundles. Each bundle callback adds its UIAtlas objects to
 * atlasList and increments loadedAssets; when the count reaches ASSETS_TO_LOAD,
 * CheckAllAssetsLoaded hides the loader and hands the shared list to every card. A card click
 * calls SelectCard, which asks miniSlotsManager for the prize. StartShowPrizeCard binds that prize
 * to the selected card, and the card later calls StartShowFakeCards to fill the other cards from
 * the same result. Close hides the panel and may open the collectibles book on a won collectible.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.mediation.impl;

using System.Linq;

namespace CoreNS
{
    using strange.extensions.context.api;
    using strange.extensions.dispatcher.eventdispatcher.api;
    
    public class MiniSlotsBonusCardContainerView : View
    {
        public const string STORE_ASSETS_BUNDLE_NAME = "store-atlas";
        public const string AVATAR_ASSETS_BUNDLE_NAME = "avatarometerminuatures";
        public const string COLLECTIBLES_ASSETS_BUNDLE_NAME = "collectibles";
        public const string CARD_BONUS_ASSETS_BUNDLE_NAME = "minislots-card-bonus";
        /// <summary>
        /// CheckAllAssetsLoaded waits for this many bundle callbacks. Show requests the avatar,
        /// collectibles and card bonus bundles, and each callback increments loadedAssets once.
        /// </summary>
        public const int ASSETS_TO_LOAD = 3; // Check the constant used in "// Load asset bundle" comments

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

        [Inject]
        public IMiniSlotsManager miniSlotsManager { get; set; }

        [Inject]
        public IAssetsBundleManager assetsBundleManager { get; set; }

        [Inject]
        public ApplicationConfiguration appConfig { get; set; }

        [Inject]
        public AssetContainer assetsContainer { get; set; }

        [Inject]
        public ILoaderPanelLauncher loaderPanelLauncher { get; set; }

        [Inject]
        public ISession session { get; set; }

        public UILabel description;
        public List<MiniSlotsBonusCardView> cards;
        public UIAtlas referenceAtlas;
        public UIButton closeButton;

        public MiniSlots minislots;

        /// <summary>
        /// Card picked in the current round. It is null until SelectCard, and Show resets it. While
        /// it is set, HasSelectedCard makes clicks on other cards do nothing.
        /// </summary>
        private MiniSlotsBonusCardView selectedCard;
        /// <summary>
        /// Prize result for the current round. StartShowFakeCards reads its lostProducts and Close
        /// reads its prizeProduct.
        /// </summary>
        private MiniRedBonusResult lastRedBonusResult;

        // Asset bundle wrappers
        private IAssetsBundleWrapper storeAssetWrapper;
        private IAssetsBundleWrapper avatarAssetWrapper;
        private IAssetsBundleWrapper collectiblesAssetWrapper;
        private IAssetsBundleWrapper bonusAssetWrapper;

        // Loaded assets
        private List<UIAtlas> atlasList;
        /// <summary>
        /// Number of bundle callbacks finished since the last Show.
        /// </summary>
        private int loadedAssets;

        /// <summary>
        /// Makes Show return early while the panel is already open.
        /// </summary>
        private bool isShown;
        /// <summary>
        /// Set when the delayed loading panel actually appears. It lets FixedUpdate report
        /// progress.
        /// </summary>
        private bool isLoadingShown;
        /// <summary>
        /// Id of the pending loading timer. It is -1 before any Show.
        /// </summary>
        private int showLoadingTimer = -1;

        /// <summary>
        /// Called by the mediator at registration. The panel starts inactive until Show.
        /// </summary>
        public void Init()
        {
            atlasList = new List<UIAtlas>();

            PositionateCards();

            gameObject.Deactivate();
        }

        /// <summary>
        /// Re-enables spinning and notifies minislots that the panel is hidden. It cancels a loader
        /// that has not appeared yet, then defers deactivation and the collectibles book check
        /// through MyTimer.Defer.
        /// </summary>
        public void Close()
        {
            isShown = false;
            minislots.EnableSpinButton();
            minislots.OnHiddenBonusCardPanel();

            MyTimer.clearTimeout(showLoadingTimer);

            MyTimer.Defer(delegate {
                gameObject.Deactivate();

                // Miniprizes
                RedBonusProduct product = lastRedBonusResult != null ? lastRedBonusResult.prizeProduct : null;
                // Reads lastRedBonusResult, which stays null when no prize result has arrived; Show
                // resets it to null.
                if(product != null && product.family == "collectible")
                {
                    // Looks the won product up by category and name in the collectible
                    // configuration and dispatches it with the highlight event.
                    Collectible collectible = (Collectible) collectibleConfiguration
                        .Family().FindProduct(product.category, product.name);

                    dispatcher.Dispatch(CollectibleViewEvents.OPEN_COLLECTIBLES_BOOK_HIGHLIGHT_COLLECTIBLE,
                        collectible);
                }
            });
        }

        /// <summary>
        /// Reached from a card when its prize or lost-product sequence ends, or from SelectCard
        /// when the prize request fails. It gives the player a way to close the panel and spin
        /// again.
        /// </summary>
        public void ShowCloseButton()
        {
            closeButton.Activate();
            minislots.EnableSpinButton();
            minislots.OnHiddenBonusCardPanel();
        }

        /// <summary>
        /// Cards use this to decide whether a click on the selected card closes the panel.
        /// </summary>
        public bool IsCloseButtonEnabled()
        {
            return closeButton.IsActivate();
        }

        /// <summary>
        /// Clears everything from the previous round before any load starts. This way callbacks
        /// from the new loads count from zero and add to an empty atlas list.
        /// </summary>
        public void Show()
        {
            if (isShown)
            {
                return;
            }

            selectedCard = null;
            lastRedBonusResult = null;
            closeButton.Deactivate();

            isShown = true;
            atlasList = new List<UIAtlas>();
            loadedAssets = 0;
            cards.ForEach(delegate(MiniSlotsBonusCardView card) {
                card.Reset();
            });

            PositionateCards();

            // Hide the description
            TweenAlpha.Begin(description.gameObject, 0.0f, 0.0f, 0.0f);

            // Show loading only if download took more than 200 milliseconds
            showLoadingTimer = MyTimer.setTimeout(delegate {
                // Runs only if neither CheckAllAssetsLoaded nor Close cleared the timer within 200
                // ms. Setting the flag lets FixedUpdate start feeding progress to the loader.
                loaderPanelLauncher.ShowLoading();
                isLoadingShown = true;
            },200);

            gameObject.Activate();

            // The same cache version is passed to every bundle load below.
            int cacheVersion = appConfig.AppCacheVersion;

            // Load asset bundle
            avatarAssetWrapper        = assetsBundleManager
                .LoadAssetBundle(AVATAR_ASSETS_BUNDLE_NAME, cacheVersion, OnAvatarAssetsLoaded);

            collectiblesAssetWrapper  = assetsBundleManager
                .LoadAssetBundle(COLLECTIBLES_ASSETS_BUNDLE_NAME, cacheVersion, OnCollectiblesAssetsLoaded);

            bonusAssetWrapper         = assetsBundleManager
                .LoadAssetBundle(CARD_BONUS_ASSETS_BUNDLE_NAME, cacheVersion, OnCardBonusAssetsLoaded);

            isShown = true;
        }

        /// <summary>
        /// Sums each wrapper's progress divided by ASSETS_TO_LOAD and sends the total to the
        /// loader. For example, avatar at 0.5, collectibles at 1.0 and bonus at 0 give 0.1667 +
        /// 0.3333 + 0 = 0.5. The wrappers are assigned in Show before the loading timer can fire,
        /// so they are set here; storeAssetWrapper is added only when it has been assigned.
        /// </summary>
        private void FixedUpdate()
        {
            if (!isLoadingShown || loadedAssets == ASSETS_TO_LOAD)
            {
                return;
            }

            float fakeProgress = 0.0f;

            if (storeAssetWrapper != null)
            {
                fakeProgress += storeAssetWrapper.Progress() / ASSETS_TO_LOAD;
            }
            fakeProgress += avatarAssetWrapper.Progress() / ASSETS_TO_LOAD;
            fakeProgress += collectiblesAssetWrapper.Progress() / ASSETS_TO_LOAD;

            fakeProgress += bonusAssetWrapper.Progress() / ASSETS_TO_LOAD;

            loaderPanelLauncher.UpdateLoadingProgress(fakeProgress);
        }

        /// <summary>
        /// Called after every bundle callback but acts only on the last one. Clearing the timer
        /// here means a load finishing within 200 ms never shows the loader.
        /// </summary>
        private void CheckAllAssetsLoaded()
        {
            if (loadedAssets != ASSETS_TO_LOAD)
            {
                return;
            }

            // Hide loading
            loaderPanelLauncher.HideLoading();

            // Cards atlas are needed
            cards.ForEach(delegate(MiniSlotsBonusCardView card) {
                card.MakeVisible(atlasList);
            });

            // Make the description visible
            TweenAlpha.Begin(description.gameObject, 0.0f, 1.0f, 0.0f);

            MyTimer.clearTimeout(showLoadingTimer);
        }

        /// <summary>
        /// Gets the bundle's path prefix by removing the store-001 file name from its first asset
        /// name. It then adds one atlas per index from 1 to StoreAtlasCount; for example, i = 7
        /// gives prefix + "store-007.prefab".
        /// </summary>
        private void OnStoreAssetsLoaded(IAssetsBundleWrapper wrapper)
        {
            string bundlePrefix = wrapper.GetAssetNames()[0]
                .Replace("store-001.prefab", string.Empty)
                .Replace("store-001.mat", string.Empty)
                .Replace("store-001.png", string.Empty);

            for (int i = 1; i <= assetsContainer.StoreAtlasCount; ++i)
            {
                atlasList.Add(wrapper.GetAsset<GameObject>(bundlePrefix + "store-" + i.ToString("000") + ".prefab")
                    .GetComponent<UIAtlas>()
                );
            }

            ++loadedAssets;
            CheckAllAssetsLoaded();
        }

        /// <summary>
        /// Adds the three avatar miniature atlases by fixed prefab name. RenderAvatar later finds
        /// its sprites in them.
        /// </summary>
        private void OnAvatarAssetsLoaded(IAssetsBundleWrapper wrapper)
        {
            atlasList.Add(wrapper.GetAsset<GameObject>("avatarometer-miniatures-baseclothes-eyefeature.prefab")
                .GetComponent<UIAtlas>()
            );

            atlasList.Add(wrapper.GetAsset<GameObject>("avatarometer-miniatures-eyes-headpiece.prefab")
                .GetComponent<UIAtlas>()
            );

            atlasList.Add(wrapper.GetAsset<GameObject>("avatarometer-miniatures-misc-topclothes.prefab")
                .GetComponent<UIAtlas>()
            );

            ++loadedAssets;
            CheckAllAssetsLoaded();
        }

        /// <summary>
        /// Adds the three collectible atlases, which RenderCollectible searches by product name.
        /// </summary>
        private void OnCollectiblesAssetsLoaded(IAssetsBundleWrapper wrapper)
        {
            atlasList.Add(wrapper.GetAsset<GameObject>("collectibles-00.prefab")
                .GetComponent<UIAtlas>());

            atlasList.Add(wrapper.GetAsset<GameObject>("collectibles-01.prefab")
                .GetComponent<UIAtlas>());

            atlasList.Add(wrapper.GetAsset<GameObject>("collectibles-02.prefab")
                .GetComponent<UIAtlas>());
            
            ++loadedAssets;
            CheckAllAssetsLoaded();
        }

        /// <summary>
        /// The card bonus atlas goes into the shared list and also becomes the replacement of
        /// referenceAtlas.
        /// </summary>
        private void OnCardBonusAssetsLoaded(IAssetsBundleWrapper wrapper)
        {
            UIAtlas atlas = wrapper.GetAsset<GameObject>("minislotscardbonus.prefab")
                .GetComponent<UIAtlas>();

            atlasList.Add(atlas);

            // Replace the reference atlas so any other bingo cards will use the downloaded atlas
            referenceAtlas.replacement = atlas;

            ++loadedAssets;
            CheckAllAssetsLoaded();
        }

        /// <summary>
        /// Reached when the selected card is clicked again after the close button is active. The
        /// card argument is not used.
        /// </summary>
        public void CloseByClickACard(MiniSlotsBonusCardView card)
        {
            this.Close();
        }

        /// <summary>
        /// selectedCard is set before the request so HasSelectedCard blocks other picks while the
        /// prize loads. StartShowPrizeCard runs on success. Separately from the request, minislots
        /// status is synchronized after 500 ms.
        /// </summary>
        public void SelectCard(MiniSlotsBonusCardView card)
        {
            selectedCard = card;
            
            // Start animation for the select card
            StartSelectCardAnimation(card);
            
            // When the card has selected, we bind a prize for it
            miniSlotsManager.GetRedBonusValue()
                .Fail(delegate(object error) {
                    // On failure a trace is logged; no prize is bound, so the close button is
                    // shown to let the panel be closed.
                    Log.Trace(error);
                    ShowCloseButton();
                })
                .Done(StartShowPrizeCard);
            
            MyTimer.setTimeout(delegate() {
                minislots.SyncronizeMiniSlotsStatus();
            }, 500);
        }

        /// <summary>
        /// Success handler of GetRedBonusValue. It syncs the session player, keeps the result for
        /// StartShowFakeCards and Close, and binds the prize, which starts the selected card's spin
        /// slowdown.
        /// </summary>
        public void StartShowPrizeCard(MiniRedBonusResult result)
        {
            session.SyncServerSessionPlayer();

            lastRedBonusResult = result;
            selectedCard.BindPrizeProduct(result.prizeProduct);
        }

        /// <summary>
        /// Called by the selected card after its spin stops. After 2 s it binds lostProducts by
        /// position to the remaining cards, so lostProducts must hold one entry for each of them;
        /// with 16 cards, entries 0 through 14 are read.
        /// </summary>
        public void StartShowFakeCards()
        {
            MyTimer.setTimeout(delegate() {
                List<MiniSlotsBonusCardView> fakeCards = cards.FindAll(card => card != selectedCard);

                for( int i = 0; i < fakeCards.Count; ++i )
                {
                    fakeCards[i].BindLostProduct(
                        lastRedBonusResult.lostProducts[i]
                    );
                }
                
            }, 2000);
        }

        public bool HasSelectedCard()
        {
            return selectedCard != null;
        }

        private void StartSelectCardAnimation(MiniSlotsBonusCardView card)
        {
            card.StartSelectAnimation();
        }

        // Property accessors
        private CollectibleConfiguration collectibleConfiguration
        {
            get { return appConfig.CollectibleConfiguration; }
        }

        /// <summary>
        /// Lays cards out in 16 fixed slots: rows of 5, 6 and 5 at y about 63, -79 and -223.6. Card
        /// i takes slot i, back sprite depth 5 + i and cardNumber i, so cards.Count must not exceed
        /// 16.
        /// </summary>
        private void PositionateCards()
        {
            // Default positions from first card to last
            List<double> positionX = new List<double>
            {
                // Top cards
                -297, -140.6, 15.79999, 172.2, 328.6,
                -375, -219, -63, 93, 249, 405,
                -297.0001, -140.6, 15.79999, 172.2, 328.6
            };

            List<double> positionY = new List<double>
            {
                // Top cards
                63, 63.00001, 63.00001, 63.00001, 63.00001,
                -79, -79, -79, -79, -79, -79,
                -223.6, -223.6, -223.6, -223.6, -223.6
            };

            for( int i = 0; i < cards.Count; ++i )
            {
                MiniSlotsBonusCardView card = cards[i];

                card.setXY(
                    (float) positionX[i],
                    (float) positionY[i],
                    -1f
                );

                card.backCard.GetComponent<UISprite>().depth = 5 + i;
                card.cardNumber = i;
            }
        }
    }
}
