/*
 * Drives the win highlights after a spin. AnimateAll first stops any running sequence, then shows
 * every winning line at once, animates the winning symbols on each, the scatters when there is a
 * scatter prize, and the bonus symbols. When asked, it also builds a list of PrizeAnimation steps
 * and plays them one at a time on a repeating timer. The timer id, step list, index and
 * animateSequence flag are shared by the sequence methods, and StopAllAnimations resets them.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CoreNS
{
    public class SlotsPrizeAnimator
    {
        /// <summary>
        /// Tags one step of the sequence with a type string; only line steps carry lineNumber and
        /// linePrize, which the factory methods set.
        /// </summary>
        private class PrizeAnimation
        {
            public string type;
            public int lineNumber;
            public int linePrize;

            public static PrizeAnimation NewLine(int lineNumber, int linePrize)
            {
                PrizeAnimation anim = new PrizeAnimation();
                anim.type = "line";
                anim.lineNumber = lineNumber;
                anim.linePrize = linePrize;
                return anim;
            }

            public static PrizeAnimation NewScatter()
            {
                PrizeAnimation anim = new PrizeAnimation();
                anim.type = "scatter";
                return anim;
            }

            public static PrizeAnimation NewBonus()
            {
                PrizeAnimation anim = new PrizeAnimation();
                anim.type = "bonus";
                return anim;
            }

            public static PrizeAnimation NewJackpot()
            {
                PrizeAnimation anim = new PrizeAnimation();
                anim.type = "jackpot";
                return anim;
            }

            public bool IsLine()
            {
                return type == "line";
            }

            public bool IsScatter()
            {
                return type == "scatter";
            }

            public bool IsBonus()
            {
                return type == "bonus";
            }

            public bool IsJackpot()
            {
                return type == "jackpot";
            }

        }
        
        /// <summary>
        /// Id of the repeating timer, or -1 before any has started. It is cleared before a new one
        /// starts, so two timers never drive the same list.
        /// </summary>
        private int sequenceTimer = -1;
        List<PrizeAnimation> animations = new List<PrizeAnimation>();
        
        private bool animateSequence = false;
        private int animationNextIndex;
        
        [Inject]
        public SlotsViewContainer ViewContainer { get; set; }

        [Inject]
        public SlotsLineExtractor LineExtractor { get; set; }


        public void AnimateAll(SlotsSpinPrize spinPrize, bool animateIndividualPrize)
        {
            List<SlotsSymbolColumnView> columns = ViewContainer.SlotsSymbolFrame.columns;

            // Clears the previous spin's sequence before the new highlights start.
            StopAllAnimations();

            // animate lines
            ViewContainer.linesContainerView.ShowAniLines(spinPrize.LinesWithPrizes());
            spinPrize.LinesWithPrizes().ForEach(line => AnimateLineSymbols(spinPrize, line));

            AninateScatters(spinPrize, columns);

            AnimateBonus(columns);

            // When false, the sequence stays off and only the simultaneous highlights above run.
            animateSequence = animateIndividualPrize;
            if (animateSequence)
            {
                animations = CreateAnimationSequence(spinPrize);
                StartAnimationSequence(spinPrize);
            }
        }

        public void StopAllAnimations()
        {
            MyTimer.clearInterval(sequenceTimer);
            animations.Clear();
            animateSequence = false;
        }

        private void StartAnimationSequence(SlotsSpinPrize spinPrize)
        {
            animationNextIndex = 0;
            MyTimer.clearInterval(sequenceTimer);
            // Calls AnimateNextSequence at an interval of 2000, one step per call.
            sequenceTimer = MyTimer.setInterval(() => AnimateNextSequence(spinPrize), 2000, false);
        }

        private void AnimateNextSequence(SlotsSpinPrize spinPrize)
        {
            // The flag check keeps a tick that arrives after StopAllAnimations from showing
            // anything.
            if (!animateSequence || animationNextIndex >= animations.Count)
                return;
            
            PrizeAnimation currentAnimation = animations[animationNextIndex];
            // animate line and show line prize
            if (currentAnimation.IsLine())
            {
                ViewContainer.linesContainerView.ShowAniLine(currentAnimation.lineNumber);
                ViewContainer.linesContainerView.ShowLinePrize(currentAnimation.lineNumber, currentAnimation.linePrize);
                AnimateLineSymbols(spinPrize, currentAnimation.lineNumber);
            }
                
            // animate in all columns
            if (currentAnimation.IsScatter())
                AninateScatters(spinPrize, ViewContainer.SlotsSymbolFrame.columns);

            // animte in all columns
            if (currentAnimation.IsBonus())
                AnimateBonus(ViewContainer.SlotsSymbolFrame.columns);

            // A jackpot step matches none of the branches above, so it only moves the index on.
            animationNextIndex++;

            // Wraps to the first step, so the sequence loops until StopAllAnimations or a new
            // AnimateAll.
            if (animationNextIndex >= animations.Count)
                animationNextIndex = 0;
        }

        private void AnimateLineSymbols(SlotsSpinPrize spinPrize, int lineNumber)
        {
            // get prize info

            List<SlotsSymbolColumnView> columns = ViewContainer.SlotsSymbolFrame.columns;

            List<int> lineCellIndex = LineExtractor.GetLineCellIndex(lineNumber);
            SlotsLinePrize linePrize = spinPrize.LinePrize(lineNumber);

            // animate winned cells

            for (int columnIndex = 0; columnIndex < lineCellIndex.Count; columnIndex++)
            {

                // Columns from Repetitions onward are not part of the match.
                if (columnIndex >= linePrize.Repetitions)
                    continue;

                int row = lineCellIndex[columnIndex];

                SlotsSymbolColumnView column = columns[columnIndex];
                column.AninateSymbolOnPosition(row);
            }
        }

        private void AninateScatters(SlotsSpinPrize spinPrize, List<SlotsSymbolColumnView> columns)
        {
            if (spinPrize.ScatterPrize.HasPrize())
                columns.ForEach(column => column.AnimateAllScatters());
        }

        /// <summary>
        /// Runs on every column, whatever the prize.
        /// </summary>
        private void AnimateBonus(List<SlotsSymbolColumnView> columns)
        {
            columns.ForEach(column => column.AnimateAllBonus());
        }

        private List<PrizeAnimation> CreateAnimationSequence(SlotsSpinPrize spinPrize)
        {
            List<PrizeAnimation> animations = new List<PrizeAnimation>();
            spinPrize.LinesWithPrizes().ForEach(line => animations.Add(PrizeAnimation.NewLine(line, spinPrize.LinePrize(line).TotalPrize)));

            if(spinPrize.ScatterPrize.HasPrize())
                animations.Add(PrizeAnimation.NewScatter());

            animations.Add(PrizeAnimation.NewBonus());

            if(spinPrize.HasJackpot)
                animations.Add(PrizeAnimation.NewJackpot());

            return animations;
        }
    }
}
