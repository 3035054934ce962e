/*
 * Turns batches of chat DTOs into chat messages by looking up the players they name. Each batch
 * becomes a pending request in requests. Resolve asks playerInfoProvider for that batch's names at
 * once, while ResolveLocalChat only queues and leaves ResolvePendingRequest to ask for all pending
 * names in one call. Whenever the provider invokes OnSenderInfoReady, its players are offered to
 * every pending request, and the resolved ones are dropped.
 */
using System.Collections.Generic;

namespace CoreNS
{
    public class ChatResolver : IChatResolver
    {
        private List<ChatResolverRequest> requests;
        /// <summary>
        /// Local requests are never removed from this list, so their messages stay available after
        /// they leave requests.
        /// </summary>
        private List<ChatResolverRequest> localChatsRequest;

        public ChatResolver()
        {
            this.requests = new List<ChatResolverRequest>();
            this.localChatsRequest = new List<ChatResolverRequest>();
        }

        [Inject]
        public IPlayerInfoProvider playerInfoProvider { get; set; }

        [Inject]
        public IChatManager chatManager { get; set; }

        [Inject]
        public ISerializer serializer { get; set; }

        public void ResolveLocalChat(List<ChatMessageDto> chatMessageDtos)
        {
            var request = CreateRequest(chatMessageDtos);
            localChatsRequest.Add(request);
        }

        public List<IChatMessage> GetResolvedLocalMessages()
        {
            var messages = new List<IChatMessage>();

            // Requests not yet resolved are skipped, and the same local messages come back on
            // every call.
            localChatsRequest.FindAll(request => request.IsResolved()).ForEach(request =>
            {
                request.ResolvedMessages.ForEach(message => messages.Add(message));
            });

            return messages;
        }

        public void Resolve(List<ChatMessageDto> chatMessageDtos)
        {
            var request = CreateRequest(chatMessageDtos);
            RequestPlayerInfo(request);
        }

        public void ResolvePendingRequest()
        {
            var pendingRequests = new List<ChatResolverRequest>(requests);
            // The set merges names shared by several requests, so each name is asked for once.
            var pendingNamesSet = new HashSet<string>();

            pendingRequests.ForEach((request) => {
                request.SenderNames.ForEach((username) => {
                    pendingNamesSet.Add(username);
                });
            });

            List<string> pendingUserNames = new List<string>(pendingNamesSet);

            playerInfoProvider.RequestPlayerInfoByUsernames(pendingUserNames, new PlayerInfoCallback(OnSenderInfoReady));
        }

        private ChatResolverRequest CreateRequest(List<ChatMessageDto> chatMessageDtos)
        {
            var request = new ChatResolverRequest(chatMessageDtos, chatManager);
            requests.Add(request);
            return request;
        }

        private void RequestPlayerInfo(ChatResolverRequest request)
        {
            playerInfoProvider.RequestPlayerInfoByUsernames(request.SenderNames, new PlayerInfoCallback(OnSenderInfoReady));
        }

        private void OnSenderInfoReady(List<IPlayer> players)
        {
            // A copy is iterated because resolved requests are then removed from requests. A
            // request whose names are missing from players stays pending for a later callback.
            var resolvableRequests = new List<ChatResolverRequest>(requests);

            resolvableRequests.ForEach(request => request.Resolve(players));

            requests.RemoveAll(request => request.IsResolved());
        }
    }
}
