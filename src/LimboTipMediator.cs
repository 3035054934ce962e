/*
 * Initialises the tip view on registration. When a match is created from a room, it tells the view
 * to stop rotating tips; the listener is removed in OnRemove.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
    
namespace CoreNS
{
    public class LimboTipMediator : EventMediator
    {
        [Inject] public LimboTipView view { get; set; }

        override public void OnRegister()
        {
            this.view.Init();
            this.dispatcher.AddListener("MATCH_CREATED_FROM_ROOM", this.MatchMatching);
        }

        override public void OnRemove()
        {
            this.dispatcher.RemoveListener("MATCH_CREATED_FROM_ROOM", this.MatchMatching);
        }

        void MatchMatching(IEvent evt)
        {
            this.view.MatchMatching();
        }
    }
}
