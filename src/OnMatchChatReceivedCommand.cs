/*
 * Lets an NPC opponent reply to chat. A match-type message from a non-NPC, in a match that
 * contains an NPC, goes to the phrase answer machine. A non-null answer is redispatched as
 * CHAT_MATCH_MESSAGE_RECEIVED after a random delay.
 */
using System;
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
    public class OnMatchChatReceivedCommand : RawCommand
    {
        #region Injects
        [Inject]
        public IMatchManager matchManager { get; set; }
        [Inject]
        public IPlayerManager playerManager { get; set; }
        [Inject]
        public IPhraseAnswerMachine phraseAnswerMachine { get; set; }
        #endregion

        public override void Run()
        {
            // Any exception, such as a failed cast or a null player from GetPlayerByName, is
            // swallowed, and the message simply gets no reply.
            try
            {
                var chatMessage = (IMatchChatMessage)evt.data;
                if (!HasToManageNpcMessage(chatMessage))
                    return;

                var chatAnswer = phraseAnswerMachine.Answer(chatMessage);
                if (chatAnswer == null)
                    return;

                // The delay is 5000 ms plus 0 to 3999 ms, so between 5 and just under 9 seconds.
                // The reply goes out on the same event, so it comes back into Run, where
                // HasToManageNpcMessage decides whether it is answered in turn.
                var random = new Random((int)DateTime.Now.Ticks);
                MyTimer.setTimeout(delegate
                {
                    dispatcher.Dispatch("CHAT_MATCH_MESSAGE_RECEIVED", chatAnswer);
                }, 5000 + random.Next(4000));
            }
            catch
            {
            }
        }

        private Boolean HasToManageNpcMessage(IChatMessage chatMessage)
        {
            var isMatchChat = chatMessage.Type.Equals("match");
            var hasMatchNpc = HasMatchNpc();
            var isSenderNpc = IsSenderNpc(chatMessage);

            return isMatchChat && hasMatchNpc && !isSenderNpc;
        }
        private Boolean IsSenderNpc(IChatMessage chatMessage)
        {
            return playerManager.GetPlayerByName(chatMessage.Sender.Username).IsNpc();
        }

        private Boolean HasMatchNpc()
        {
            return playerManager.Players.Exists(player => player.IsNpc());
        }
    }
}
