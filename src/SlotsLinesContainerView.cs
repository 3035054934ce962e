/*
 * Shows payline widgets for a limited time and places a prize badge beside a line. Every show call
 * first hides everything and cancels the pending hide timer. It then activates the requested lines
 * and schedules one hide after ANIMATION_TIME milliseconds, so a new preview replaces the previous
 * one rather than stacking on it. Line numbers are 1-based and map to list index number minus one.
 * Init registers the view in the shared container so other views can reach it.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using strange.extensions.mediation.api;


namespace CoreNS {
    public class SlotsLinesContainerView : View {

        public const int ANIMATION_TIME = 2000;

        public List<UIWidget> lines;
        public UISprite rightLinePrize;
        public UILabel rightLinePrizeLabel;
        private List<int> PrizeLinepositions = new List<int>(){
            6, 183, -142, 170, -192, 34, -25, -83, 95, 18, 
             -12, 125, -128, 216, -203, -39, 51, 154, -113, 140,
            -141, 68, -54, 171, -144, 185, -173, 110, -158, 3
        };

        [Inject]
        public SlotsViewContainer ViewContainer { get; set;}

        /// <summary>
        /// Handle of the pending auto-hide timeout; it is -1 before any show call.
        /// </summary>
        private int timer = -1;

        public void Init() {
            ViewContainer.linesContainerView = this;
            HideAllLines();
        }

        public void ShowAniLinesFromFirstTo(int lineNumber) {
            HideAllLines();
            ClearTimer();
            for(int i = 0; i < lineNumber; i++) {
                ShowLine(i + 1);
            }
            timer = MyTimer.setTimeout(HideAllLines, ANIMATION_TIME);
        }

        public void ShowAniLines(List<int> lineNumbers) {
            HideAllLines();
            ClearTimer();
            lineNumbers.ForEach(ShowLine);
            timer = MyTimer.setTimeout(HideAllLines, ANIMATION_TIME);
        }

        public void ResetAllLines() {
            HideAllLines();
            ClearTimer();
        }

        public void ShowAniLine(int lineNumber) {
            List<int> lines = new List<int>();
            lines.Add(lineNumber);
            ShowAniLines(lines);
        }

        public void ShowLinePrize(int lineNumber, int prize) {
            if(MyInput.Is4_3()) return;
            int prizePosition = prizeLinePosition(lineNumber);
            MySprite.setY(rightLinePrize, prizePosition);
            rightLinePrizeLabel.text = prize.ToString();
            MySprite.Activate(rightLinePrize);
        }

        // Private

        private void ShowLine(int lineNumber) {
            MySprite.Activate(lines[lineNumber - 1]);
        }

        private void ShowLines(List<int> lineNumbers) {
            HideAllLines();
            lineNumbers.ForEach(lineNumber => {
                MySprite.Activate(lines[lineNumber - 1]);
            });
        }

        private void HideAllLines() {
            lines.ForEach(MySprite.Deactivate);
            MySprite.Deactivate(rightLinePrize);
        }

        private void ClearTimer() {
            MyTimer.clearTimeout(timer);
        }

        private int prizeLinePosition(int lineNumber) {
            return PrizeLinepositions[lineNumber - 1];
        }
    }
}
