/*
 * Continues a guest registration. It takes an already deserialized RegisterGuestResponse from the
 * event rather than a raw server reply. When the reply has no errors, it logs in with the returned
 * username and session token; when it has errors, nothing happens here.
 */
namespace CoreNS
{
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;
    using strange.extensions.context.api;
    using strange.extensions.dispatcher.eventdispatcher.api;

    public class OnRegisterGuestResponseCommand : RawCommand
    {
        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public ILogin login { get; set; }

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

        public OnRegisterGuestResponseCommand()
        {
        }

        public override void Run()
        {
            // The as cast yields null for any other payload type, and the HasErrors call below
            // would then throw NullReferenceException.
            RegisterGuestResponse response = evt.data as RegisterGuestResponse;

            // Proceed to login as guest
            if (response.HasErrors () == false) {
                login.SubmitSessionTokenLogin (response.Username, response.SessionToken);
            }

        }
    }


}
