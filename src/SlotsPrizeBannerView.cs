/*
 * Presents a win according to its size tier. Small prizes only play a sound, medium ones burst
 * coin particles, and large ones show a blurred, darkened overlay with a banner that slides up,
 * holds, then slides away. The tier comes from comparing the prize against multiples of the bet
 * base. Every path ends in Hide, which turns off the view and the blur and then calls the optional
 * onFinish, so callers can chain work on the banner finishing.
 */
using System;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS {
    public class SlotsPrizeBannerView : View {

        private const string NONE = "none";
        private const string COINS = "coins";
        private const string WIN = "win";
        private const string EPIC_WIN = "epic_win";
        private const string JACKPOT = "jackpot";

        [Inject] public SlotsViewContainer ViewContainer { get; set;}
        [Inject] public IBlurManager BlurManager { get; set;}
        [Inject] public SlotsSoundManager SoundManager { get; set;}

        public UILabel winPrizeLabel;

        public UILabel EpicPrizeLabel;

        public UILabel jackpotPrizeLabel;

        public GameObject coinsParticles;

        public UISprite blackBg;
        public UISprite leftCoins;
        public UISprite rightCoins;

        public UIWidget winContainer;
        public UIWidget epicWinContainer;
        public UIWidget jackpotContainer;

        public void Init() {
            ViewContainer.prizeBannerView = this;

            MySprite.Deactivate(this);
            HideAllPrizeContainers();
        }

        private void HideAllPrizeContainers() {
            MySprite.Deactivate(winContainer);
            MySprite.Deactivate(epicWinContainer);
            MySprite.Deactivate(jackpotContainer);
        }

        /// <summary>
        /// Thresholds are multiples of betBase. With betBase 10, a prize of 150 is NONE, 400 is
        /// COINS, 1500 is WIN, and 2000 or more is EPIC_WIN. A negative betBase forces WIN even
        /// ahead of the jackpot check. With the default betBase 0, every non-negative non-jackpot
        /// prize becomes EPIC_WIN.
        /// </summary>
        private string calculatePrizeType(int prizeAmount, int betBase, bool isJackpotPrize) {
            if(betBase < 0) return WIN;

            if(isJackpotPrize) return JACKPOT;

            if(prizeAmount < betBase * 20) return NONE;

            if(prizeAmount < betBase * 60) return COINS;

            if(prizeAmount < betBase * 200) return WIN;

            return EPIC_WIN;
        }

        public void ShowPrize(int prizeAmount, int betBase = 0, bool isJackpotPrize = false, System.Action onFinish = null) {
            UIWidget prizeContainer = winContainer;
            int hidetime = 3000;
            string prizeType = calculatePrizeType(prizeAmount, betBase, isJackpotPrize);
            int soundIndex = 1;

            // Below the smallest tier, the win sound plays only for a positive prize, and Hide
            // still runs so that onFinish is called.
            if(prizeType == NONE) {
                if(prizeAmount > 0)
                    SoundManager.PlayWin(0);
                Hide(onFinish);
                return;
            }

            if(prizeType == COINS) {
                // Toggling the particle object off and then on makes it activate anew even if it
                // was already active.
                MySprite.Deactivate(coinsParticles);
                MySprite.Activate(coinsParticles);
                SoundManager.PlayWin(0);
                Hide(onFinish);
                return;
            }

            // Starts the backdrop transparent, then tweens alpha to 1 over 0.5 s.
            blackBg.alpha = 0;
            BlurManager.blurOn();
            TweenAlpha.Begin(blackBg.gameObject, 0.5f, 1f);

            HideAllPrizeContainers();

            MySprite.Activate(this);

            winPrizeLabel.text = MyUtils.NumberToPoints(prizeAmount);
            EpicPrizeLabel.text = MyUtils.NumberToPoints(prizeAmount);
            jackpotPrizeLabel.text = MyUtils.NumberToPoints(prizeAmount);

            // WIN keeps the defaults: win container, sound 1 and a 3000 ms hold. EPIC_WIN and
            // JACKPOT switch to their own container, sound 2 or 3, and a 6000 ms hold.
            if(prizeType == EPIC_WIN) {
                soundIndex = 2;
                prizeContainer = epicWinContainer;
                hidetime = 6000;
            }

            if(prizeType == JACKPOT) {
                soundIndex = 3;
                prizeContainer = jackpotContainer;
                hidetime = 6000;
            }

            MySprite.Activate(prizeContainer);
            // Starts the banner 600 units below its resting place; the delayed tween raises it to
            // local Y 0.
            MySprite.setY(prizeContainer, -600);

            MySprite.Deactivate(coinsParticles);

            // After 250 ms the banner eases up over 0.6 s, then the win sound plays and the
            // particles start. The hold timer starts at that same 250 ms point, not after the rise
            // ends. When it fires, the banner eases down over 0.3 s and Hide runs on completion.
            MyTimer.setTimeout(delegate() {
                if(prizeContainer == jackpotContainer) {
                    // Only jackpots bring in the side coin piles, which slide in alongside the
                    // banner.
                    ShowCoinMountains(0.6f);
                }
                LeanTween.moveLocalY(prizeContainer.gameObject, 0, 0.6f).setEaseOutExpo().setOnComplete(delegate() {
                            SoundManager.PlayWin(soundIndex);
                            MySprite.Activate(coinsParticles);
                        });


                MyTimer.setTimeout(delegate() {
                    // Runs for every large tier, so the piles are put off-screen even when they
                    // were never shown.
                    HideCoinMountains(0.3f);
                    LeanTween.moveLocalY(prizeContainer.gameObject, -600, 0.3f).setEaseOutExpo().setOnComplete(delegate() {
                            Hide(onFinish);
                        });

                }, hidetime);

            }, 250);

        }

        /// <summary>
        /// onFinish runs last, after the view and the blur are turned off.
        /// </summary>
        private void Hide(System.Action onFinish) {
            MySprite.Deactivate(this);
            BlurManager.blurOff();
            if(onFinish != null) onFinish();
        }

        /// <summary>
        /// Positions are local units around a screen centre of 0. Each pile starts fully outside
        /// its edge and ends fully inside it. For example, with screen width 1000 and pile width
        /// 200, the left pile moves from -600 to -400.
        /// </summary>
        private void ShowCoinMountains(float animationTime) {
            float centerX = MySprite.GetScreenWidth() / 2f;
            float screenLeft = -centerX;
            float initialLeftMountPosition = screenLeft - leftCoins.width / 2f;
            float finalLeftMountPosition = screenLeft + leftCoins.width / 2f;

            float screenRight = centerX;
            float initialRightMountPosition = screenRight + rightCoins.width / 2f;
            float finalRightMountPosition = screenRight - rightCoins.width / 2f;

            MySprite.setX(leftCoins, initialLeftMountPosition);
            LeanTween.moveLocalX(leftCoins.gameObject, finalLeftMountPosition, animationTime).setEaseOutExpo();

            MySprite.setX(rightCoins, initialRightMountPosition);
            LeanTween.moveLocalX(rightCoins.gameObject, finalRightMountPosition, animationTime).setEaseOutExpo();
        }


        /// <summary>
        /// Both piles are set straight to their off-screen positions, and the tweens target those
        /// same positions.
        /// </summary>
        private void HideCoinMountains(float animationTime) {
            float centerX = MySprite.GetScreenWidth() / 2f;
            float screenLeft = -centerX;
            float initialLeftMountPosition = screenLeft - leftCoins.width / 2f;

            float screenRight = centerX;
            float initialRightMountPosition = screenRight + rightCoins.width / 2f;

            MySprite.setX(leftCoins, initialLeftMountPosition);
            LeanTween.moveLocalX(leftCoins.gameObject, initialLeftMountPosition, animationTime).setEaseOutExpo();

            MySprite.setX(rightCoins, initialRightMountPosition);
            LeanTween.moveLocalX(rightCoins.gameObject, initialRightMountPosition, animationTime).setEaseOutExpo();
        }
    }
}
