/*
 * Handles the gift-opened event on the home screen. One second later, if a mini-slots free-spin
 * gift was opened this session, it removes that gift from the session list and shows a good-news
 * panel whose action opens the mini slots.
 */
namespace CoreNS {

    public class OnGiftOpenedHomeCommand : RawCommand
    {
        #region INJECTS
        [Inject]
        public ISession session { get; set; }

        [Inject]
        public INotificationPanelLauncher notificationPanelLauncher { get; set; }

        [Inject]
        public MiniSlotsViewService miniSlotsViewService{ get; set; }
        #endregion

        public override void Run()
        {
            MyTimer.setTimeout (delegate() {
                if(HasToShowSlotsGift())
                {
                    ShowMiniSlotsGift();
                }
            }, 1000);
        }

        private bool HasToShowSlotsGift()
        {
          return session.OpenedGiftOnSession.Exists(gift => gift.name == "minislots_free_spin");
        }

        private void ShowMiniSlotsGift()
        {
            UserGift miniSlotsGift = session.OpenedGiftOnSession.Find(gift => gift.name == "minislots_free_spin");
            // The gift is removed before the panel is shown, so a later gift-opened event does not
            // show it again.
            session.RemoveOpenedGift(miniSlotsGift);

            notificationPanelLauncher.GoodNews(Trans.Marketing.minislots_gift_title, Trans.Marketing.minislots_gift_text, 
                delegate(){
                    miniSlotsViewService.OpenMiniSlots();
                });
        }
   }

}
