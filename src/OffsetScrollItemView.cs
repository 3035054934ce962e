/*
 * Product tile in the avatarometer scroll list. BindProduct stores the avatar and product, then
 * renders the price badges, preview image, highlight and remove marker. Later avatar updates rerun
 * only the highlight and the remove marker. A tap dispatches the product on the context
 * dispatcher, either as a shop selection or as an avatar selection, depending on isShopItem. The
 * preview comes from the first atlas in atlasReferences that lists the sprite. A tile whose sprite
 * no atlas lists deactivates itself, unless it is a background product.
 */
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
    public class OffsetScrollItemView : EventView
    {
        private const string PREFIX = "mini-";
        private IAvatarProduct product;
        private IAvatar avatar;
        private Color selectedColor;
        private Color deselectedColor;

        public bool isShopItem = false;
        public UISprite productMini;
        public GameObject priceWidget;
        public GameObject freeWidget;
        public GameObject VIPWidget;
        public GameObject ownedWidget;
        public GameObject CloseWidget;
        public UISprite BackgroundWidget;
        public UIButton ButtonWidget;
        public UILabel priceText;
        public UILabel saleText;
        public UILabel saleRealAmountText;
        public UIAtlas[] atlasReferences;

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

        [Inject]
        public IAvatarConfigurator avatarConfigurator { get; set; }

        [Inject]
        public ISession session { get; set; }

        public void BindProduct(IAvatar avatar, IAvatarProduct product)
        {
            // Until BindProduct runs, product is null and both colours hold their default value,
            // so an earlier AVATAR_UPDATED paints the background with that default and hides the
            // remove marker.
            this.selectedColor = MySprite.IntColor(59,184,248,255);
            this.deselectedColor = MySprite.IntColor(255, 255, 255, 255);
            this.product = product;
            this.avatar = avatar;
            Render();
        }

        public void SelectItem()
        {
            if (isShopItem)
            {
                dispatcher.Dispatch(AvatarometerEvents.ON_SHOP_PRODUCT_SELECT, product);
            }
            else
            {
                dispatcher.Dispatch(AvatarometerEvents.ON_PRODUCT_SELECT, product);
            }
        }

        public void RenderCloseWidget()
        {
            // A tile with no product or no product Id never shows the remove marker.
            if (null == product || null == product.Id)
            {
                MySprite.SetActive(CloseWidget, false);
                return;
            }

            bool isActived = avatar.IsComponentActived(product.Type, product.Id);
            bool isManadatory = avatarConfigurator.IsCategoryManadatory(product.Type);
            // Shop tiles ignore the mandatory rule, so an active shop product always shows the
            // remove marker, while an active item of a mandatory category never does.
            if (isShopItem)
            {
                isManadatory = false;
            }

            if (isActived && false == isManadatory)
            {
                MySprite.SetActive(CloseWidget, true);
            }
            else
            {
                MySprite.SetActive(CloseWidget, false);
            }
        }

        public void RenderSelectedWidget()
        {
            if (null == product || null == product.Id)
            {
                MySprite.colorSprite(BackgroundWidget, deselectedColor);
                return;
            }

            if (avatar.IsComponentActived(product.Type, product.Id))
            {
                MySprite.colorSprite(BackgroundWidget, selectedColor);
            }
            else
            {
                MySprite.colorSprite(BackgroundWidget, deselectedColor);
            }
        }

        private void Render()
        {
            BackgroundWidget.color = new Color(59,184,248);
            // Badge order: a premium player sees the owned badge on every product; otherwise a VIP
            // product shows the VIP badge; then a bought product shows owned; otherwise the price.
            // Example: a non-premium player viewing a bought VIP product sees the VIP badge.
            if (session.Player.IsPremium())
            {
                MySprite.SetActive(priceWidget, false);
                MySprite.SetActive(freeWidget, false);
                MySprite.SetActive(VIPWidget, false);
                MySprite.SetActive(ownedWidget, true);
            }else if (product.IsVipProduct())
            {
                MySprite.SetActive(priceWidget, false);
                MySprite.SetActive(freeWidget, false);
                MySprite.SetActive(VIPWidget, true);
                MySprite.SetActive(ownedWidget, false);
            }
            else if (product.IsBuyed())
            {
                MySprite.SetActive(priceWidget, false);
                MySprite.SetActive(freeWidget, false);
                MySprite.SetActive(VIPWidget, false);
                MySprite.SetActive(ownedWidget, true);
            }
            else{
                MySprite.SetActive(VIPWidget, false);
                MySprite.SetActive(ownedWidget, false);
                // A cost of 0 shows the free badge instead of a price.
                if (0 == product.Cost())
                {
                    MySprite.SetActive(priceWidget, false);
                    MySprite.SetActive(freeWidget, true);
                }
                else
                {
                    MySprite.SetActive(priceWidget, true);
                    MySprite.SetActive(freeWidget, false);
                    priceText.text = product.Cost().ToString();

                    // Starts from the plain price; a lower sale cost replaces it. Example: Cost
                    // 100 and SaleCost 80 put 80 in priceText; if saleRealAmountText is assigned,
                    // priceText is hidden and saleText shows 80 next to 100 as the full amount.
                    MySprite.Activate(priceText);
                    MySprite.Deactivate(saleText);
                    MySprite.Deactivate(saleRealAmountText);
                    if (product.SaleCost() < product.Cost())
                    {
                        priceText.text = product.SaleCost().ToString();

                        if (saleRealAmountText != null)
                        {
                            priceText.text = product.SaleCost().ToString();
                            saleText.text = product.SaleCost().ToString();
                            saleRealAmountText.text = product.Cost().ToString();
                            MySprite.Deactivate(priceText);
                            MySprite.Activate(saleText);
                            MySprite.Activate(saleRealAmountText);

                        }
                    }
                }
            }

            // These three run after the badges on every branch above.
            RenderProductPreview();
            RenderSelectedWidget();
            RenderCloseWidget();
        }

        private void RenderProductPreview()
        {
            string spriteName = SpriteName();
            UIAtlas atlas = FindAtlas(spriteName);
            productMini.atlas = atlas;
            productMini.spriteName = spriteName;
            // Background products are exempt; only other tiles deactivate themselves when no atlas
            // lists their sprite.
            if (null == atlas && product.Type != "background")
            {
                MySprite.Deactivate(gameObject);
            }
        }

        public bool HasProductBinded()
        {
            // Background always counts as bound; any other product counts only if some atlas lists
            // its mini sprite, the same rule RenderProductPreview uses for deactivation.
            if (product.Type == "background")
            {
                return true;
            }
            return null != FindAtlas(SpriteName());
        }

        private UIAtlas FindAtlas(string spriteName)
        {
            // The first match in array order wins; the result is null when no atlas has the name.
            foreach(UIAtlas atlas in atlasReferences)
            {
                if (atlas.GetListOfSprites().Contains(spriteName))
                {
                    return atlas;
                }
            }
            return null;
        }

        private string SpriteName()
        {
            // Pads one- and two-character Ids to three characters with leading zeros. Examples for
            // type hair: Id 7 gives mini-hair-007, Id 42 gives mini-hair-042, Id 123 stays
            // mini-hair-123, and a null Id gives mini-hair-.
            string number = product.Id ?? string.Empty;
            if(1 == number.Length)
            {
                number = "00" + number;
            }else if(2 == number.Length)
            {
                number = "0" + number;
            }
            number = PREFIX + product.Type + "-" + number;
            return number;
        }
    }
}
