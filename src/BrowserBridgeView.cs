/*
 * Receives JSON strings from the hosting browser page and turns each into a typed object with the
 * injected serializer. It then hands that object to the login, registration, Facebook gateway or
 * chat service. A browser mouse-down is relayed as a context event. The methods rely on the
 * injected properties being set before any of them is called.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;

namespace CoreNS
{
    public class BrowserBridgeView : View
    {
        public BrowserBridgeView() { }

        [Inject]
        public ISerializer serializer { get; set; }

        [Inject]
        public ILogin login { get; set; }

        [Inject]
        public IRegister register { get; set; }

        [Inject]
        public IFacebookGateaway fbGateaway { get; set; }

        [Inject]
        public IPlatformInfo platform { get; set; }

        [Inject]
        public WebFacebookGateaway webFacebookGateaway { get; set; }

        [Inject]
        public IChatContainerRepository ChatContainerRepository { get; set; }

        [Inject]
        public ISFSConfig sfsConfig { get; set; }

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher contextDispatcher { get; set; }

        public void LoginFacebook(string jsonData)
        {
            FacebookBrowserLogin data = serializer.Deserialize<FacebookBrowserLogin>(jsonData);
            login.RequestFacebookLogin(data);
        }

        public void OnInviteFriends(string jsonData)
        {
            FacebookInviteRequest request = serializer.Deserialize<FacebookInviteRequest>(jsonData);
            // The game field is overwritten with the zone name from the config, so any game value
            // carried in the JSON is discarded.
            request.game = sfsConfig.ZoneName();
            webFacebookGateaway.OnInviteFriends(request);
        }

        public void OnGetInvitableFriends(string jsonData)
        {
            System.Collections.Generic.List<FacebookInvitableFriend> friends = serializer.Deserialize<System.Collections.Generic.List<FacebookInvitableFriend>>(jsonData);
            webFacebookGateaway.OnGetInvitableFriends(friends);
        }

        public void OnSubscriptionFacebookPayment(string jsonData)
        {
            // Outside the Facebook iframe the method returns before deserializing, so the payload
            // is ignored on every other platform.
            if (!platform.IsFacebookIframe()) return;
            FacebookSubscriptionPayment subscription = serializer.Deserialize<FacebookSubscriptionPayment>(jsonData);
        }

        public void BindAccountAuthCallback(string jsonData)
        {
            FacebookBrowserLogin data = serializer.Deserialize<FacebookBrowserLogin>(jsonData);

            // Call register
            register.SubmitBindFacebookAccount(data.accessToken);
        }

        public void OnMouseDown()
		{
            // The event carries no payload and goes to the context-wide dispatcher, so any
            // listener in the context sees it.
            contextDispatcher.Dispatch("ON_BROWSER_MOUSE_DOWN");
		}

        public void GetChat(string jsonData)
        {
            // Any exception from the cast or from adding the chat is caught and dropped, so a bad
            // payload never reaches the browser caller.
            try
            {
                // The as-cast yields null when the repository is another implementation, and the
                // chat JSON is then ignored.
                var browserChatContainerRepo = ChatContainerRepository as ChatContainerWebGLRepository;

                if (browserChatContainerRepo == null)
                {
                    return;
                }

                browserChatContainerRepo.addSerializedChatContainer(jsonData);
            }
            catch
            {

            }
        }
    }
}
