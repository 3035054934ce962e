/*
 * Drives one bonus card. Clicks on the back or the front background go to OnCardSelected, which
 * selects the card through the container or, once the close button is active, closes the panel.
 * After selection the container binds the prize with BindPrizeProduct. FixedUpdate then slows the
 * Animator each step, fades the front in, and at the 0.1 speed floor stops the spin and asks the
 * container to fill the other cards. Those cards receive BindLostProduct, which renders their
 * front and reports to the container after 500 ms. Rendering chooses a title, description and
 * sprite by product family and category, and takes the atlas holding that sprite from the list
 * handed over by MakeVisible.
 */
using System;
using strange.extensions.mediation.impl;
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
    public class MiniSlotsBonusCardView: View
    {
        public MiniSlotsBonusCardContainerView cardContainer;
        public GameObject backCard;
        public UIWidget  frontCard;
        public ParticleSystem shineParticle;
        public ParticleSystem cardSelectParticle;
        public UISprite frontGlow;
        public UISprite frontCardBg;
        public UILabel frontTitle;
        public UISprite frontIcon;
        public UILabel frontDescription;

        /// <summary>
        /// Slot index set by the container's PositionateCards. ShowFakePrize uses it to give each
        /// card its own depth band.
        /// </summary>
        public int cardNumber;

        /// <summary>
        /// True from BindPrizeProduct until the spin reaches its floor speed; it gates FixedUpdate.
        /// </summary>
        private bool stopSpinAnimation;
        /// <summary>
        /// Makes the front-in and back-out fade start only once per spin.
        /// </summary>
        private bool showFrontCard;
        /// <summary>
        /// Marks this card as the clicked one, so a later click on it can close the panel.
        /// </summary>
        private bool isCardSelected;
        private bool fakeCardsHaveShown;
        private bool isAnimationPrizeFinished; // The card has reached the state for show close button
        private RedBonusProduct product;
        /// <summary>
        /// Glow depth recorded in Init, so Reset can undo the depth changes made by ShowFakePrize
        /// and MoveToFront.
        /// </summary>
        private int initialGlowDepth;

        /// <summary>
        /// Shared list from the container, set by MakeVisible. FindAtlas searches it, so it must be
        /// set before any product is rendered.
        /// </summary>
        private List<UIAtlas> atlasList;

        [Inject]
        public ISFSConfig sfsConfig { get; set; }

        [Inject]
        public IFXManager fxManager { get; set; }
        
        /// <summary>
        /// Must run before Reset, because it records the glow depth that Reset restores. Both the
        /// back card and the front background send clicks to OnCardSelected.
        /// </summary>
        public void Init()
        {
            initialGlowDepth = frontGlow.depth;

            if (backCard != null)
            {
                UIEventListener.Get(backCard).onClick = OnCardSelected;
            }

            if (frontCard != null)
            {
                TweenAlpha.Begin(frontCard.gameObject, 0.0f, 0.0f, 0.0f);
                
                UIEventListener.Get(frontCardBg.gameObject).onClick = OnCardSelected;
            }
        }

        /// <summary>
        /// Called by the container on each Show to return the card to its starting face-down look.
        /// </summary>
        public void Reset()
        {
            // Reset all animator state and variables
            Animator animator = GetComponent<Animator>();

            stopSpinAnimation = false;
            showFrontCard = false;
            isCardSelected = false;
            fakeCardsHaveShown = false;
            isAnimationPrizeFinished = false;

            shineParticle.gameObject.Deactivate();
            cardSelectParticle.gameObject.Deactivate();

            TweenAlpha.Begin(frontCard.gameObject, 0.0f, 0.0f, 0.0f);
            TweenAlpha.Begin(backCard.gameObject, 0.0f, 1.0f, 0.0f);

            backCard.gameObject.setScaleXY(1.0f, 1.0f, 0.0f);
            frontCard.gameObject.setScaleXY(1.0f, 1.0f, 0.0f);

            animator.SetBool("select card flag", false);
            animator.SetBool("show fake prize", false);
            animator.SetBool("stop spin", false);
            animator.SetTrigger("force idle");
            // Speed goes back to 1 because FixedUpdate leaves it at the 0.1 floor after a spin.
            animator.speed = 1f;

            product = null;

            frontGlow.color = Color.white;
            frontGlow.depth = initialGlowDepth;

            backCard.Activate();
        }

        /// <summary>
        /// Does nothing for a card without a container. Otherwise it marks the prize sequence as
        /// finished and forwards to the panel.
        /// </summary>
        public void ShowCloseButton()
        {
            if (cardContainer == null)
            {
                return;
            }

            isAnimationPrizeFinished = true;
            cardContainer.ShowCloseButton();
        }

        /// <summary>
        /// Called once all bundles are loaded. It keeps the list by reference and fades the whole
        /// card in.
        /// </summary>
        public void MakeVisible(List<UIAtlas> atlasList)
        {
            this.atlasList = atlasList;

            TweenAlpha.Begin(gameObject, 0.0f, 1.0f, 0.0f);
        }

        public void StartSelectAnimation()
        {
            GetComponent<Animator>().SetBool("select card flag", true);
        }

        /// <summary>
        /// Used for the cards that were not picked. It sets the fake-prize flag, renders the front,
        /// and reports to the container after 500 ms, with any exception in that callback ignored.
        /// </summary>
        public void BindLostProduct(RedBonusProduct product)
        {
            this.product = product;

            GetComponent<Animator>().SetBool("show fake prize", true);
            RenderFrontCard(this.product);

            MyTimer.setTimeout(delegate
            {
                try{
                ShowCloseButton();
                }catch{}
            },500);
        }

        public void ShowFakePrize()
        {
            frontCard.gameObject.setScaleXY(0.64892924f, 0.64892924f, 0.0f);
            TweenAlpha.Begin(frontCard.gameObject, 0.0f, 1.0f, 0.0f);

            // Move depth
            int childrenCount = frontCard.transform.childCount;
            // Each card gets its own depth band: its widget depth + 1 + childCount × cardNumber.
            // For example, depth 10, 4 children and card 3 give 23, children at 23 to 26 and the
            // glow at 28.
            int depth = GetComponent<UIWidget>().depth + 1 + (childrenCount * cardNumber);

            for (int i = 0; i < childrenCount; ++i)
            {
                Transform child = frontCard.transform.GetChild(i);
                UIWidget widget = child.GetComponent<UIWidget>();

                if (widget == null)
                {
                    continue;
                }

                widget.depth = depth + i;
            }

            frontGlow.depth = depth + childrenCount + 1;
            frontGlow.color = Color.black;
            
            backCard.Deactivate();
        }

        // --- product render ---
        private void RenderFrontCard(RedBonusProduct product)
        {
            // A family or game_family category not listed here renders nothing new on the front.
            if (product.family == "avatar_family")
            {
                RenderAvatar(product);
            }

            if (product.family == "collectible")
            {
                RenderCollectible(product);
            }

            if (product.family == "game_family")
            {
                if (product.category == "phrase")
                {
                    RenderPhrase(product);
                }

                if (product.category == "design")
                {
                    RenderDesign(product);
                }

                if (product.category == "secondary_design")
                {
                    RenderSecondaryDesign(product);
                }
            }
        }

        private void RenderAvatar(RedBonusProduct product)
        {
            // Set title and description
            string title = Trans.GetOrRaw("MiniSlots/bonus_title_avatar").ToUpper();
            string description = Trans.GetOrRaw("MiniSlots/" + product.category + "_category_title").ToUpper();

            frontTitle.text = title;
            frontDescription.text = description;

            // Get an atlas for the avatars bundled, there is a reference by sfs config
            string key = product.name;

            // Pads the name to three digits to build the sprite name. For example, name "7"
            // becomes "007", giving "mini-<category>-007"; names of three or more characters are
            // used as they are.
            if (key.Length == 1)
            {
                key = "00" + key;
            }
            else if (key.Length == 2)
            {
                key = "0" + key;
            }

            string spriteName = "mini-" + product.category + "-" + key;

            UIAtlas atlas = FindAtlas(spriteName);

            RenderIcon(atlas, spriteName);
        }

        private void RenderCollectible(RedBonusProduct product)
        {
            string title = Trans.GetOrRaw("MiniSlots/bonus_title_collectible").ToUpper();
            string description = Trans
                .GetOrRaw("MiniSlots/collectible_" + product.category)
                .ToUpper();

            frontTitle.text = title;
            frontDescription.text = description;
            
            // Get an atlas for the collectibles bundled, there is a reference by sfs config
            UIAtlas atlas = FindAtlas(product.name);
            
            // For collectibles, the sprite name is the product name itself.
            RenderIcon(atlas, product.name);
            
            // The sprite has a large size that probably you can't see up to down the sprite, so, make
            // the sprite smaller
            frontIcon.width = 166;
            frontIcon.height = 133;
        }

        private void RenderPhrase(RedBonusProduct product)
        {
            string title = Trans.GetOrRaw("MiniSlots/bonus_title_phrase").ToUpper();
            string description = Trans
                .GetOrRaw("Phrases/" + product.name + "_title")
                .ToUpper();

            frontTitle.text = title;
            frontDescription.text = description;

            string spriteName = "card-front-ico-phrases";
            UIAtlas atlas = FindAtlas(spriteName);

            RenderIcon(atlas, spriteName);
        }

        /// <summary>
        /// The icon depends on the current zone through GetDesignSprite, not on the product.
        /// </summary>
        private void RenderDesign(RedBonusProduct product)
        {
            string title = Trans.GetOrRaw("MiniSlots/bonus_title_design").ToUpper();
            Design design = new Design(product.name);
            string description = Trans.TransDesign(design).ToUpper();
            string spriteName = GetDesignSprite();
            UIAtlas atlas = FindAtlas(spriteName);
            
            frontTitle.text = title;
            frontDescription.text = description;
            RenderIcon(atlas, spriteName);
        }

        /// <summary>
        /// Maps the server zone name to a game icon. Several zones share an icon, and zones not
        /// listed return string.Empty.
        /// </summary>
        private string GetDesignSprite()
        {
            if (sfsConfig.ZoneName() == "ba8")
            {
                return "card-front-ico-8-9-ball";
            }

            if (sfsConfig.ZoneName() == "ba9")
            {
                return "card-front-ico-8-9-ball";
            }

            if (sfsConfig.ZoneName() == "car")
            {
                return "card-front-ico-french-billiards";
            }

            if (sfsConfig.ZoneName() == "che")
            {
                return "card-front-ico-checkers";
            }

            if (sfsConfig.ZoneName() == "css")
            {
                return "card-front-ico-chess";
            }

            if (sfsConfig.ZoneName() == "co4")
            {
                return "card-front-ico-connect4";
            }

            if (sfsConfig.ZoneName() == "dom")
            {
                return "card-front-ico-dominoes";
            }

            if (sfsConfig.ZoneName() == "par")
            {
                return "card-front-ico-ludo";
            }

            if (sfsConfig.ZoneName() == "bri")
            {
                return "card-front-ico-cards-spanish";
            }

            if (sfsConfig.ZoneName() == "tut")
            {
                return "card-front-ico-cards-spanish";
            }

            if (sfsConfig.ZoneName() == "chi")
            {
                return "card-front-ico-cards-spanish";
            }

            return string.Empty;
        }

        /// <summary>
        /// Same text as RenderDesign, but the icon is always the cue icon whatever the zone.
        /// </summary>
        private void RenderSecondaryDesign(RedBonusProduct product)
        {
            string title = Trans.GetOrRaw("MiniSlots/bonus_title_design").ToUpper();
            Design design = new Design(product.name);
            string description = Trans.TransDesign(design).ToUpper();
            string spriteName = "card-front-ico-cues";
            UIAtlas atlas = FindAtlas(spriteName);
            
            frontTitle.text = title;
            frontDescription.text = description;
            RenderIcon(atlas, spriteName);
        }

        /// <summary>
        /// MakePixelPerfect resizes the sprite to its native size. That is why RenderCollectible
        /// sets width and height after this call.
        /// </summary>
        private void RenderIcon(UIAtlas atlas, string spriteName)
        {
            frontIcon.atlas = atlas;
            frontIcon.spriteName = spriteName;

            frontIcon.MakePixelPerfect();
        }

        /// <summary>
        /// Returns the first atlas in the shared list that has a sprite with exactly this name, or
        /// null when none does.
        /// </summary>
        private UIAtlas FindAtlas(string spriteName)
        {
            return atlasList.Find(atlas => atlas.spriteList.Exists(sprite => sprite.name == spriteName));
        }

        /// <summary>
        /// Lifts the back to depth 100 and scales it to 1.541 over 0.1 s. Front widgets are placed
        /// from 100 upward and the glow just below, at 99.
        /// </summary>
        private void MoveToFront()
        {
            int depth = 100;
            backCard.GetComponent<UIWidget>().depth = depth;
            backCard.setScaleXY(1.541f, 1.541f, 0.1f);

            for (int i = 0; i < frontCard.transform.childCount; ++i)
            {
                Transform child = frontCard.transform.GetChild(i);
                UIWidget widget = child.GetComponent<UIWidget>();

                if (widget == null)
                {
                    continue;
                }

                widget.depth = depth + i;
            }

            frontGlow.depth = depth - 1;
        }

        // --- Events ---
        public void BindPrizeProduct(RedBonusProduct product)
        {
            // The flag starts the slowdown in FixedUpdate. The front is rendered now so it is
            // ready when it fades in.
            this.product = product;
            stopSpinAnimation = true;
            RenderFrontCard(this.product);
        }

        public void PlayRotationSound()
        {
            fxManager.Stop("rot_pim");
            fxManager.Play("rot_pim", 0.1f, true, false, 0f);
        }
        
        // --- Events ---
        private void FixedUpdate()
        {
            if (!stopSpinAnimation)
            {
                return;
            }

            // Speed drops by 0.007 per step from 1, with a floor of 0.1. It passes 0.5 after about
            // 72 steps and 0.35 after about 93, and it is clamped to 0.1 at about step 129.
            // Mathf.Max then returns the 0.1f constant itself, so the equality check below can
            // match.
            float speed = Mathf.Max(0.1f, GetComponent<Animator>().speed - 0.007f);

            GetComponent<Animator>().speed = speed;

            if (speed <= 0.5f)
            {
                // The delayed sound is queued only on the first step below 0.5, while the shine
                // particles are still inactive.
                if (!shineParticle.gameObject.IsActivate())
                {
                    MyTimer.setTimeout(delegate
                    {
                        fxManager.Play("Level Up After Match", 0.3f, true, false, 0f);
                    }, 1000);
                }
                
                shineParticle.gameObject.Activate();
            }

            if (speed <= 0.35f && !showFrontCard)
            {
                // Fades the front in and the back out, with durations 3 and 5.
                TweenAlpha.Begin(frontCard.gameObject, 3.0f, 1.0f, 0.0f);
                TweenAlpha.Begin(backCard.gameObject, 5.0f, 0.0f, 0.0f);
                showFrontCard = true;
            }

            // The stop flag is set and stopSpinAnimation cleared here, so this block runs once per
            // spin. 500 ms later the container fills the other cards.
            if (GetComponent<Animator>().speed == 0.1f)
            {
                GetComponent<Animator>().SetBool("stop spin", true);
                stopSpinAnimation = false;

                MyTimer.setTimeout(delegate
                {
                    fakeCardsHaveShown = true;
                    cardContainer.StartShowFakeCards();
                }, 500);
            }
        }

        /// <summary>
        /// The first click on any card selects it, and clicks on other cards are then ignored. A
        /// click on the selected card closes the panel only once the close button is shown.
        /// </summary>
        private void OnCardSelected(GameObject go)
        {
            if (cardContainer.HasSelectedCard() && isCardSelected && cardContainer.IsCloseButtonEnabled())
            {
                cardContainer.CloseByClickACard(this);
                return;
            }

            if (cardContainer.HasSelectedCard())
            {
                return;
            }

            isCardSelected = true;

            cardSelectParticle.gameObject.Activate();
            cardContainer.SelectCard(this);
            
            fxManager.Play("select_red_card", 0.3f, true, false, 0f);
        }
    }
}
