/*
 * Keeps a conversation button view in step with chat events from the shared event dispatcher.
 * OnRegister subscribes four handlers and OnRemove unsubscribes the same four, so both lists must
 * change together. Selection and new-chat events act on the view at once, while opening the chat
 * and player-info updates go through MyTimer.Defer before touching the view.
 */
using System;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class ChatConversationButtonMediator : EventMediator
    {
        [Inject]
        public ChatConversationButtonView view { get; set; }

        public override void OnRegister()
        {
            dispatcher.AddListener(ChatViewEvent.ON_OPENING_CHAT, Render);
            dispatcher.AddListener(ChatViewEvent.ON_SELECT_CHAT, SelectChat);
            dispatcher.AddListener(ChatViewEvent.ON_SHOW_NEW_CHAT, Unselect);
            dispatcher.AddListener("PLAYER_INFO_UPDATED", OnPlayerUpdate);
        }

        public override void OnRemove()
        {
            // Removal errors are swallowed, so teardown carries on even if a listener was never
            // added.
            try {
                dispatcher.RemoveListener(ChatViewEvent.ON_OPENING_CHAT, Render);
                dispatcher.RemoveListener(ChatViewEvent.ON_SELECT_CHAT, SelectChat);
                dispatcher.RemoveListener(ChatViewEvent.ON_SHOW_NEW_CHAT, Unselect);
                dispatcher.RemoveListener("PLAYER_INFO_UPDATED", OnPlayerUpdate);
            } catch (Exception) { }
        }

        /// <summary>
        /// Expects the event's data to be an IChat; any other payload throws InvalidCastException
        /// on the cast.
        /// </summary>
        private void SelectChat(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
        {
            IChat chat = (IChat) evt.data;
            view.OnSelectChat(chat);
        }

        private void Unselect(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
        {
            view.Unselect();
        }

        private void Render(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
        {
            MyTimer.Defer(delegate {
                view.Render();
            });
        }

        /// <summary>
        /// The player is read from the event now, but the view update runs later through
        /// MyTimer.Defer with that captured player.
        /// </summary>
        private void OnPlayerUpdate(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
        {
            IPlayer player = (IPlayer) evt.data;

            MyTimer.Defer(delegate {
                view.UpdatePlayerInfo(player);
            });
        }
    }
}
