/*
 * Connects the limbo screen view to the event dispatcher. The view is initialised on registration,
 * and when a match is created from a room the home button and the back-button callback are
 * removed.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class LimboMediator : EventMediator
    {
        [Inject] public LimboView view { get; set; }

        override public void OnRegister()
        {
            this.view.Init();
            this.dispatcher.AddListener("MATCH_CREATED_FROM_ROOM", this.MatchMatching);
        }

        override public void OnRemove ()
        {
            // Removing the listener here stops a removed view from still reacting to the match
            // event.
            this.dispatcher.RemoveListener("MATCH_CREATED_FROM_ROOM", this.MatchMatching);
        }

        void MatchMatching(IEvent evt)
        {
            this.view.HideHomeButton();
            this.view.CancelAndroidBackButtonCallback();
        }
    }
}
