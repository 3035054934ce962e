/*
 * Holds the slot screen's views and audio clips in settable properties, so other classes can reach
 * them through one object; SlotsPrizeAnimator, for example, reads SlotsSymbolFrame.columns and
 * linesContainerView from it. Each property is null until something assigns it.
 */
using UnityEngine;
using CoreNS;

namespace CoreNS
{
    public class SlotsViewContainer
    {
        public SlotsVenueView SlotsVenueView { get; set; }

        public SlotsSymbolFrameView SlotsSymbolFrame { get; set; }

        public SlotsConsoleView SlotsConsoleView { get; set; }

        public SlotsPrizeTableView PrizeTableView { get; set; }

        public SlotsLinesContainerView linesContainerView { get; set; }

        public SlotsBonusBarView bonusBarView { get; set; }

        public SlotsPrizeBannerView prizeBannerView { get; set; }

        public SlotsLevelUpBannerView levelUpBannerView { get; set; }

        public SlotsBonusCardContainerView bonusCardContainerView { get; set; }

        public SlotsFreeCoinsFrameView FreeCoinsFrameView { get; set; }

        public SlotsScoreEffectView SlotsScoreEffectView { get; set; }

        public SlotsSpinButtonView SlotsSpinButtonView { get; set; }
        
        public AssetAudioContainer AudioContainer { get; set; }
    }
}
