/*
 * Deserializes a server notice that the other player declined a rematch. The data is re-dispatched
 * unchanged as USER_NOT_ACCEPT_REMATCH for listeners to handle.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

namespace CoreNS
{
    public class OnChallengeUserNotAcceptRematchCommand : RawCommand
    {
        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }
        
        public override void Run()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            var responseData = response.data;

            NotAcceptRematchResponse data = sfsSerializer.Deserialize<NotAcceptRematchResponse>(new NotAcceptRematchResponse(), responseData);
            dispatcher.Dispatch("USER_NOT_ACCEPT_REMATCH", data);
        }
    }
}
