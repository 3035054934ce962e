/*
 * Deserializes the server's guest registration reply and dispatches it as REGISTER_GUEST_RESULT.
 * The reply is dispatched whether or not it carries errors, so listeners receive failures as well
 * as successes.
 */
namespace CoreNS
{
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;
    using strange.extensions.context.api;
    using strange.extensions.dispatcher.api;
    using strange.extensions.dispatcher.eventdispatcher.api;

    public class OnRegisterGuestResponse : RawCommand
    {
        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        /// <summary>
        /// Injected by the CONTEXT_DISPATCHER key, so the event goes out on the context-wide
        /// dispatcher rather than a local one.
        /// </summary>
        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }


        public OnRegisterGuestResponse()
        {
        }

        public override void Run()
        {
            IExtensionResponse result = (IExtensionResponse)evt.data;
            ISFSObject resultObject = result.data;

            RegisterGuestResponse response = sfsSerializer.Deserialize<RegisterGuestResponse> (new RegisterGuestResponse (), resultObject);

            // If registration is invalid, game never moves to login. This is why this is called here.
            dispatcher.Dispatch ("REGISTER_GUEST_RESULT", response);
        }
    }
}
