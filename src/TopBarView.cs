/*
 * Fills the top bar from the session's current player: name and level, the level progress bar, the
 * coin count, the VIP badge and the avatar. It also sets whether the collectibles button and, on
 * iOS, the shop and coin container are visible. Render can be called again to refresh everything.
 * The coin count is not written directly; it is set as a target that FixedUpdate counts up to step
 * by step, while a lower target is reached at once.
 */
using System;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
    public class TopBarView : View
    {
        // Injected access
        [Inject]
        public ISession session { get; set; }

        [Inject]
        public ILevelCalculator levelCalculator { get; set; }

        [Inject]
        public IPlatformInfo platfomInfo { get; set; }

        public UILabel usernameLabel;

        public UILabel levelLabel;


        public UILabel coinLabel;

        public GameObject vip;

        public UISlider LevelBar;

        public AvatarDisplayView avatarDisplay;

        public UISprite collectiblesButton;
        
        public UIWidget shopAndCoinContainer;

        public void Init()
        {
            Render();
        }

        public void Render()
        {
            ISessionPlayer player = session.Player;

            RenderUserData(player);
            RenderCoinLabel(player.Coin.Amount);
            RenderVip(player);
            RenderAvatar(player);
            RenderCollectibleButton(player);
            RenderShopAndCoinContainer(player);
        }

        /// <summary>
        /// Only iOS hides the shop and coin container, and only for guests. Any other iOS player
        /// gets it back, so a re-render after the player changes restores it.
        /// </summary>
        private void RenderShopAndCoinContainer(ISessionPlayer player)
        {
            if (!platfomInfo.IsIos()) return;

            if (player.IamGuest())
            {
                MySprite.Deactivate(this.shopAndCoinContainer);
            }
            else
            {
                MySprite.Activate(this.shopAndCoinContainer);
            }
        }

        /// <summary>
        /// Hidden whenever IamAnyKindGuest is true and shown otherwise, so a re-render after the
        /// player changes brings it back.
        /// </summary>
        private void RenderCollectibleButton(ISessionPlayer player)
        {
            if (player.IamAnyKindGuest())
            {
                MySprite.Deactivate(this.collectiblesButton);
            }
            else
            {
                MySprite.Activate(this.collectiblesButton);
            }
        }

        /// <summary>
        /// Coin counter state: coinsToRender is the target, currentCoinsToRender is what the label
        /// shows, and delta is the step added on each FixedUpdate.
        /// </summary>
        private int coinsToRender = 0;
        private int currentCoinsToRender = 0;
        private int delta = 1;

        /// <summary>
        /// Each fixed step raises the shown amount by delta, capped at the target. Because Min
        /// picks the target, a target below the shown amount is reached in one step. Example: shown
        /// 1000, target 2500 and delta 10 give 1010, then 1020, and so on. The label is only
        /// written when its formatted text changes.
        /// </summary>
        private void FixedUpdate()
        {
            if (currentCoinsToRender == coinsToRender) return;

            currentCoinsToRender = Mathf.Min(coinsToRender, currentCoinsToRender + delta);

            string formatedAmount = MyUtils.NumberToPoints(currentCoinsToRender);

            if (formatedAmount != coinLabel.text)
            {
                coinLabel.text = formatedAmount;
            }
        }

        private void RenderUserData(ISessionPlayer player)
        {
            this.usernameLabel.text = player.Username;
            this.levelLabel.text = levelCalculator.CalculateLevel(player.Score).ToString();

            float percentage = levelCalculator.PercentageToNextLevel(player.Score);

            // The bar is filled with one minus PercentageToNextLevel, so 0.3 gives 0.7.
            LevelBar.value = 1 - percentage;
            // The guest check runs after the username is set, so a guest always shows GUEST in its
            // place.
            if (player.IamGuest())
            {
                this.usernameLabel.text = "GUEST";
            }
        }

        /// <summary>
        /// Sets a new target and a step size so that catching up takes about 150 fixed steps.
        /// Example: shown 1000 and new 2500 give a difference of 1500, and 1500/150 = 10, so delta
        /// is 10. A difference of 100 gives 0.67, which rounds to 1, and Max keeps delta at least
        /// 1, so that takes 100 steps. An unchanged target returns early and leaves the running
        /// count alone.
        /// </summary>
        public void RenderCoinLabel(int coins)
        {
            if (coinsToRender == coins) return;

            coinsToRender = coins;

            float amountToBeRendered = Math.Abs(coinsToRender - currentCoinsToRender);
            delta = (int) Mathf.Max(1, Mathf.Round(amountToBeRendered/150)); // full render on 150 frames

            // Whenever the shown amount is 0, on the first render or for a player who had 0 coins,
            // the new amount is shown at once and FixedUpdate has nothing left to do.
            if (currentCoinsToRender == 0)
            {
                // if there are no previous coins set the number directly
                currentCoinsToRender = coins;

                string formatedAmount = MyUtils.NumberToPoints(currentCoinsToRender);

                if (formatedAmount != coinLabel.text)
                {
                    coinLabel.text = formatedAmount;
                }

                delta = 1;
            }

        }

        private void RenderAvatar(IPlayer player)
        {
            // A bar without an avatar display skips avatar binding.
            if (null == avatarDisplay) return;
            avatarDisplay.BindAvatar(player.Avatar);
        }

        private const string VIP_OFF_SPRITE = "topbar-vip-off";
        private const string PREMIUM_SPRITE = "topbar-premium";
        private const string VIP_SPRITE = "topbar-vip-on";

        private void RenderVip(IPlayer player)
        {
            // Only players who are neither IsVip nor IsIosVip get the off sprite; either flag
            // shows the badge.
            if (!player.IsVip() && !player.IsIosVip())
            {
                HideVip();
                return;
            }

            ShowVip(player);
        }

        private void HideVip()
        {
            vip.GetComponent<UISprite>().spriteName = VIP_OFF_SPRITE;
        }

        private void ShowVip(IPlayer player)
        {
            // Premium players on platforms other than iOS get the premium sprite. Every other
            // badge that is shown, premium on iOS included, ends on the VIP sprite, set on both
            // the UISprite and the button's normal sprite.
            if (player.IsPremium())
            {
                vip.GetComponent<UISprite>().spriteName = PREMIUM_SPRITE;
                vip.GetComponent<UIButton>().normalSprite = PREMIUM_SPRITE;

                if (platfomInfo.IsIos())
                {
                    vip.GetComponent<UISprite>().spriteName = VIP_SPRITE;
                    vip.GetComponent<UIButton>().normalSprite = VIP_SPRITE;
                }

                return;
            }

            vip.GetComponent<UISprite>().spriteName = VIP_SPRITE;
            vip.GetComponent<UIButton>().normalSprite = VIP_SPRITE;

            if(platfomInfo.IsIos() && player.IsIosVip())
            {
                vip.GetComponent<UISprite>().spriteName = VIP_SPRITE;
                vip.GetComponent<UIButton>().normalSprite = VIP_SPRITE;
            }
        }
    }
}
