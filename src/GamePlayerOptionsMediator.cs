/*
 * Connects the player-options view to the event dispatcher. On registration it hides the view
 * through Init and starts listening for player-info updates. Each update's player is passed to the
 * view on a deferred call, and removal stops the listening.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class GamePlayerOptionsMediator : EventMediator
    {
        [Inject]
        public GamePlayerOptionsView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
            dispatcher.AddListener("PLAYER_INFO_UPDATED", OnPlayerUpdate);
        }

        public override void OnRemove()
        {
            dispatcher.RemoveListener("PLAYER_INFO_UPDATED", OnPlayerUpdate);
        }

        private void OnPlayerUpdate(IEvent evt)
        {
            var player = (IPlayer)evt.data;
            MyTimer.Defer(() => view.UpdatePlayerInfo(player));
        }
    }
}
