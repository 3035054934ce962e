using System;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
    public class ChatConversationButtonView : EventView
    {
        [Inject]
        public ISession session { get; set; }

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher contextDispatcher { get; set; }

        [Inject]
        public AvatarConfigurationBase avatarConfiguration { get; set; }

        public GameObject newMessages;
        public UILabel newMessagesLabel;
        public UILabel chatName;
        public RenderTextureFromAvatarView avatarView;
        public GameObject selectArrow;
        public UISprite background;
        public AvatarDisplayView avatarDisplay;
        private IChat chat;

        /// <summary>
        /// Rebinding the same chat only refreshes the unread badge; a new chat also redraws name
        /// and avatar.
        /// </summary>
        public void BindChat(IChat chat)
        {
            if (this.chat != chat) {
                this.chat = chat;
                Render();
            } else
                Refresh();
        }

        /// <summary>
        /// Redraws only when the updated player belongs to this chat.
        /// </summary>
        public void UpdatePlayerInfo(IPlayer player)
        {
            if (chat == null || chat.Players == null || player == null)
                return;

            IPlayer p = chat.Players.Find(delegate(IPlayer playerNode) {
                return playerNode.Username.Equals(player.Username);
            });

            if (p == null)
                return;

            Render();
        }

        public void Render()
        {
            if (chat == null)
                return;

            Refresh();
            RenderChatName();
            MyTimer.Defer(RenderAvatar);
        }

        public void Refresh()
        {
            if (chat == null)
                return;

            RenderNewMessages();
        }

        public void OnSelectChat(IChat chat)
        {
            if (this.chat == chat)
                Select();
            else
                Unselect();
        }

        /// <summary>
        /// Broadcasts the selection so every button selects or unselects itself through
        /// OnSelectChat.
        /// </summary>
        public void OnPressChatType()
        {
            contextDispatcher.Dispatch(ChatViewEvent.ON_SELECT_CHAT, chat);
        }

        private void Select()
        {
            if (chat == null)
                return;

            // Only private chats change background colour on select and unselect.
            if (chat.IsPrivateChat())
                background.color = new AvatarColor(195, 233, 254).GetUnityColor();

            MySprite.SetActive(selectArrow, true);
            Refresh();
        }

        public void Unselect()
        {
            if (chat == null)
                return;

			if (chat.IsPrivateChat())
                background.color = new AvatarColor(255, 255, 255).GetUnityColor();

            MySprite.SetActive(selectArrow, false);
        }

        private void RenderChatName()
        {
            if (chat.IsPrivateChat())
                chatName.text = FindTalker().Username;
        }

        private void RenderAvatar()
        {
            if (null == avatarView || chat == null || !chat.IsPrivateChat())
                return;

            if (FindTalker() == null)
                return;

            if (FindTalker().Avatar == null)
                return;
            
            avatarDisplay.avatarConfiguration = avatarConfiguration;
            avatarDisplay.BindAvatar(FindTalker().Avatar);
        }

        private void RenderNewMessages()
        {
            if (chat.HasNewMessages()) {
                MySprite.Activate(newMessages);
                // The badge caps at 99; public chats never show it.
                newMessagesLabel.text = Math.Min(99, chat.CountNewMessages()).ToString();
            } else
                MySprite.Deactivate(newMessages);

            if (chat.IsPublicChat())
                MySprite.Deactivate(newMessages);
        }

        /// <summary>
        /// The first player who is not the local player, or null if none.
        /// </summary>
        private IPlayer FindTalker()
        {
            return chat.Players.Find(delegate(IPlayer player) {
                return !session.Player.IsMe(player);
            });
        }
    }
}
