/*
 * Shows a random translated tip and swaps it every 12 s with a fade out and fade in, until a match
 * is found.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class LimboTipView : View
    {
        private const string TIP_PREFIX = "Tips/TIP_";
        private const float ALPHA_TRANSITION_TIME = 0.5f;
        private const int CHANGE_TEXT_TIME = 12000;

        public UILabel text;

        private System.Random rnd = new System.Random((int)System.DateTime.Now.Ticks);
        private int maxTipNumber = 1;
        private int intervalId;

        public void Init()
        {
            // Get first untranslated text.
            while (this.maxTipNumber < 1000) {
                // Counts consecutive tip keys from TIP_1 until a translation comes back empty, up
                // to a cap of 1000. For example, if TIP_1 to TIP_5 exist, the loop ends with
                // maxTipNumber at 6.
                string text = Trans.Get(TIP_PREFIX + this.maxTipNumber);
                if (text == string.Empty) {
                    break;
                }
                this.maxTipNumber++;
            }

            // If no tip was found, the label is destroyed and no interval is started.
            if (this.maxTipNumber < 2) {
                UnityEngine.Object.Destroy(this.text.gameObject);
                return;
            }

            this.intervalId = MyTimer.setInterval(delegate {
                this.ChangeTip();
            }, CHANGE_TEXT_TIME);
            
            this.SetTip();
        }

        public void ChangeTip()
        {
            // The text fades out first. The completion callback then picks the new tip and fades
            // back in, so the text never changes while it is visible.
            MySprite.TweenAlphaAni(this.gameObject, 0, ALPHA_TRANSITION_TIME, this.AlphaAnimationStep2);
        }

        public void MatchMatching()
        {
            // Clearing the interval first stops a pending tip change from fading the view back in.
            MyTimer.clearInterval(this.intervalId);
            MySprite.TweenAlphaAni(this.gameObject, 0, ALPHA_TRANSITION_TIME, delegate {});
            MyTimer.setTimeout(delegate {
                MySprite.setXY(this.gameObject, 2000, 2000, -1);
            }, 500);
            
            MyTimer.setTimeout(delegate {
                MySprite.setXY(this.gameObject, 2000, 2000, -1);
            }, 500);
        }

        private void AlphaAnimationStep2()
        {
            this.SetTip();
            MySprite.TweenAlphaAni(this.gameObject, 1, ALPHA_TRANSITION_TIME, delegate {});
        }

        private void SetTip()
        {
            // Next excludes its upper bound, so with maxTipNumber at 6 the key is TIP_1 to TIP_5.
            string tipIndex = TIP_PREFIX + this.rnd.Next(1, this.maxTipNumber);
            this.text.text = Trans.Get(tipIndex);
        }
    }
}
