/*
 * Drives a small options panel for one other player, from which the user can start a private chat
 * or add or remove that player as a friend. Init hides the panel, BindPlayer sets the player, and
 * Toggle opens or closes it. Show refuses to open when no player is bound, when the bound player
 * is the session player, or when the session player is a registered guest. A friend change
 * relabels the button at once and then schedules a relationship-updated action to the server 1000
 * ms later. UpdatePlayerInfo re-renders only for the bound player.
 */
using System;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
    public class GamePlayerOptionsView : View
    {
        [Inject]
        public IRelationshipManager relationshipManager{ get; set; }
        [Inject]
        public IChatManager chatManager{ get; set; }
        [Inject]
        public IMatchManager matchManager{ get; set; }
        [Inject]
        public ISession session{ get; set; }
        [Inject]
        public ISmartfoxServerMediator sfsMediator{ get; set; }
        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher contextDispatcher { get; set; }

        public UILabel addRemoveFriendButtonText;

        private IPlayer player;
        /// <summary>
        /// Tracks whether the panel counts as shown. Toggle reads it, Hide clears it, and Show sets
        /// it only after all its checks pass.
        /// </summary>
        private bool isEnable = true;
        /// <summary>
        /// Handle of the pending relationship-update timeout. It is -1 until the first friend
        /// change stores one.
        /// </summary>
        private int timerId = -1;

        public void Init()
        {
            Hide();
        }

        public void BindPlayer(IPlayer player)
        {
            this.player = player;

            // With no match manager, no match, or an offline match, rendering waits 500 ms; an
            // online match renders at once. Either way, Render defers the label change once more.
            if (matchManager == null || matchManager.Match == null || !matchManager.Match.IsOnline())
            {
                MyTimer.setTimeout(() =>
                {
                    Render();
                }, 500);
                return;
            }

            Render();
        }

        public void StartPrivateChat()
        {
            chatManager.StartPrivateChat(player);
            Hide();
        }

        public void AddOrRemoveFriend()
        {
            var players = new List<IPlayer>
            {
                player
            };

            // IsFriend decides between adding and removing, so the same button acts as a toggle.
            // The single-player list is passed because the relationship calls take a list.
            if (!session.Player.IsFriend(player))
            {
                relationshipManager.AddFriendsToSessionPlayer(players);
            }
            else
            {
                relationshipManager.RemoveFriendsToSessionPlayer(players);
            }
            // The label is refreshed straight after the add or remove call, from what IsFriend
            // reports at that moment.
            RenderAddFriendButton();
            Hide();

            // The earlier handle is cleared and the new one stored, so timerId always refers to
            // the timer from the latest click.
            MyTimer.clearTimeout(timerId);
            timerId = MyTimer.setTimeout(() =>
            {
                sfsMediator.SendOptionalAction(new MatchRelationshipUpdated(), true);
            }, 1000);
        }

        public void UpdatePlayerInfo(IPlayer player)
        {
            // Updates for any other player are ignored, using Equals. Nothing renders while no
            // player has been bound.
            if (this.player == null || !this.player.Equals(player))
            {
                return;
            }
            Render();
        }


        #region panel methods

        public void Toggle()
        {
            if (!isEnable)
            {
                Show();
            }
            else
            {
                Hide();
            }
        }

        public void Hide()
        {
            isEnable = false;
            MySprite.Deactivate(this);
        }

        private void Show()
        {
            // Guards run in order: a bound player is required, the session player's own entry
            // never opens, and registered guests never see the panel.
            if (player == null)
            {
                return;
            }
            if (session.Player.IsMe(player))
            {
                return;
            }
            if (session.Player.IamRegisteredGuest())
            {
                return;
            }
            isEnable = true;

            MySprite.Activate(this);
        }
        #endregion
        #region private

        void Render()
        {
            // Returns without rendering when no player is bound. Otherwise the label update runs
            // on a deferred call.
            if (player == null)
            {
                return;
            }
            MyTimer.Defer(() =>
            {
                RenderAddFriendButton();
            });
        }

        void RenderAddFriendButton()
        {
            if (!session.Player.IsFriend(player))
            {
                addRemoveFriendButtonText.text = Trans.UserProfile.ADD_AS_FRIEND;
            }
            else
            {
                addRemoveFriendButtonText.text = Trans.UserProfile.REMOVE_AS_FRIEND;
            }
        }

        #endregion
    }
}
