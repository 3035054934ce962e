/*
 * Connects the Facebook Unity SDK to the game's login, account binding, invites, sharing and
 * payments. Promise-returning methods first log in with the read permissions when no session
 * exists, and reject on a cancelled or failed login. Invitable-friend lookup on web outside the
 * Facebook iframe is handed to WebFacebookGateaway. Invited users and shares each keep one pending
 * deferred in a field; a new call rejects the one before. Server-side steps go through the
 * SmartFox mediator, and invited users come back through AddInvitedUsers.
 */
using System;
using System.Collections.Generic;
using Facebook;
using System.Security.Cryptography;
using Facebook.Unity;
using strange.extensions.context.api;
using uPromise;

namespace CoreNS {     
    public class FacebookEnvironmentGateaway : IFacebookGateaway {
        [Inject]
        public ISerializer serializer { get; set; }

        [Inject]
        public ILogin login { get; set; }

        [Inject]
        public IRegister register { get; set; }

        [Inject]
        public ISFSConfig sfsConfig { get; set; }

        [Inject]
        public ISession session { get; set; }

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        [Inject]
        public IPlatformInfo platformInfo { get; set; }

        [Inject]
        public WebFacebookGateaway webFacebookGateaway { get; set; }

		[Inject]
		public ISerializer Serializer { get; set; }

        /// <summary>
        /// Initializes the SDK only on the first call. Later calls only log an app activation.
        /// After initialization, InitCallback does the same.
        /// </summary>
        public void Init()
        {
            if (!FB.IsInitialized)
            {
                FB.Init(InitCallback, OnHideUnity);
            }
            else
            {
                // Already initialized, signal an app activation App Event
                FB.ActivateApp();
            }
        }

        /// <summary>
        /// Login goes in two steps. LoginAuthCallback fetches the profile from the Graph API, and
        /// only then is the result passed to login.RequestFacebookLogin.
        /// </summary>
        public void Login()
        {
            var permissions = CreatePermissions();

            FB.LogInWithReadPermissions(permissions, LoginAuthCallback);
        }

        /// <summary>
        /// Uses the same login flow as Login, but the callback submits the access token to
        /// register.SubmitBindFacebookAccount instead of logging in.
        /// </summary>
        public void BindFacebookAccount(ISessionPlayer sessionPlayer)
        {
            var permissions = CreatePermissions();
            FB.LogInWithReadPermissions(permissions, BindAccountAuthCallback);
        }

        public void FinalizeWebCanvasSubscriptionPayment(FacebookSubscriptionPayment payment)
        {
            sfsMediator.RequestConfirmFacebookSubscriptionPayment(payment);
        }

        /// <summary>
        /// In the web branch the returned promise belongs to WebFacebookGateaway. It settles only
        /// when that gateway's OnGetInvitableFriends is called.
        /// </summary>
        public uPromise.Promise<List<FacebookInvitableFriend>> GetInvitableFriends()
        {
            if (platformInfo.IsWeb() && !platformInfo.IsFacebookIframe())
            {
                return webFacebookGateaway.GetInviteFriends();
            }

            // Each call creates its own local deferred, so overlapping requests do not affect one
            // another, unlike Share and InvitedFriends.
            var deferred = new Deferred<List<FacebookInvitableFriend>>();

            // When not logged in, login runs first. On cancel or error the deferred is rejected.
            if (!FB.IsLoggedIn)
            {
                var permissions = CreatePermissions();
                FB.LogInWithReadPermissions(permissions, loginResult => {
                    if (loginResult.Cancelled || loginResult.Error != null) {
                        deferred.Reject();
                        return;
                    }
                    
                    DoGetInviteFriends(deferred);
                });
            }
            else
            {
                DoGetInviteFriends(deferred);
            }

            var promise = deferred.Promise;
            return promise;
        }

        /// <summary>
        /// The login-then-act pattern matches GetInvitableFriends. The web check happens later,
        /// inside DoInviteFriends.
        /// </summary>
        public uPromise.Promise<FacebookInviteRequest> InviteFriends(List<string> friendsIds)
        {
            var deferred = new Deferred<FacebookInviteRequest>();

            if (!FB.IsLoggedIn)
            {
                var permissions = CreatePermissions();
                FB.LogInWithReadPermissions(permissions, loginResult => {

                    if (loginResult.Cancelled || loginResult.Error != null)
                    {
                        deferred.Reject();
                        return;
                    }

                    DoInviteFriends(friendsIds, deferred);
                });
            }
            else
            {
                DoInviteFriends(friendsIds, deferred);
            }
            
            var promise = deferred.Promise;
            return promise;
        }

        /// <summary>
        /// The server's answer arrives through AddInvitedUsers. Calling again before it arrives
        /// rejects the earlier promise.
        /// </summary>
        public uPromise.Promise<FacebookInvitedUsers> InvitedFriends()
        {
            if (deferredInvitedUsers != null)
            {
                deferredInvitedUsers.Reject();
            }

            deferredInvitedUsers = new Deferred<FacebookInvitedUsers>();

            sfsMediator.RequestFacebookInvitations();

            var promise = deferredInvitedUsers.Promise;
            return promise;
        }

        public Promise<FacebookShareResult> Share(FacebookShareAction action)
        {
            if (deferredShare != null)
            {
                deferredShare.Reject();
            }

            deferredShare = new Deferred<FacebookShareResult>();

            if (!FB.IsLoggedIn)
            {
                var permissions = CreatePermissions();
                // This callback reads the deferredShare field when it runs, so it acts on
                // whichever deferred is current at that moment, not on the one created by this
                // call.
                FB.LogInWithReadPermissions(permissions, loginResult => {

                    if (loginResult.Cancelled || loginResult.Error != null)
                    {
                        // As in the invite methods, a failed login here rejects the share
                        // promise.
                        deferredShare.Reject();
                        return;
                    }

                    DoShare(action, deferredShare);
                });
            }
            else
            {
                DoShare(action, deferredShare);
            }
            
            var promise = deferredShare.Promise;
            return promise;
        }
        
        /// <summary>
        /// The link is the app URL for the current zone and language, plus "/" and the action name.
        /// The dialog's result is not examined: the promise resolves with an empty
        /// FacebookShareResult whenever the callback fires, including on cancel.
        /// </summary>
        public void DoShare(FacebookShareAction action, Deferred<FacebookShareResult> deferredShare)
        {
            string appUrl = FacebookShareGameUrl.GetAppUrl(sfsConfig.ZoneName(), session.Settings.Language);
            string shareUrl = appUrl + "/" + action.Action;

            FB.ShareLink(new Uri(shareUrl), string.Empty, string.Empty, null, delegate(IShareResult result) {
                deferredShare.Resolve(new FacebookShareResult());
            });
        }

        private uPromise.Deferred<FacebookInvitedUsers> deferredInvitedUsers;
        private uPromise.Deferred<FacebookShareResult> deferredShare;
        /// <summary>
        /// Does nothing when InvitedFriends has never been called. The field is not cleared after
        /// resolving.
        /// </summary>
        public void AddInvitedUsers(FacebookInvitedUsers invitedUsers)
        {
            if (deferredInvitedUsers == null)
            {
                return;
            }
            deferredInvitedUsers.Resolve(invitedUsers);
        }

        private void DoInviteFriends(List<string> friendsIds, uPromise.Deferred<FacebookInviteRequest> deferred)
        {
            // On web outside the iframe nothing is sent and the deferred is rejected.
            if(platformInfo.IsWebNotFacebookIframe())
            {
                deferred.Reject();
                return;
            }

            // The invite title is used as both the request message and the dialog title. The
            // recipients in the result are copied into a new list, together with the current zone
            // name.
            FB.AppRequest(Trans.Marketing.facebook_invite_friends_title,
                friendsIds,
                null,
                null,
                null,
                string.Empty,
                Trans.Marketing.facebook_invite_friends_title,
                delegate (IAppRequestResult appRequestResult) {
                    if (appRequestResult.Cancelled || appRequestResult.Error != null)
                    {
                        deferred.Reject();
                        return;
                    }

                    var fbInviteRequest = new FacebookInviteRequest(appRequestResult.RequestID, new List<string>(appRequestResult.To), sfsConfig.ZoneName());
                    deferred.Resolve(fbInviteRequest);
                }
            );
        }

        /// <summary>
        /// Requests invitable friends with 200×200 pictures. The reply is rejected if it has an
        /// error, no dictionary, or no "data" key. The "data" value is serialized and then
        /// deserialized, which turns the SDK's generic objects into FacebookInvitableFriend
        /// instances.
        /// </summary>
        private void DoGetInviteFriends(uPromise.Deferred<List<FacebookInvitableFriend>> deferred)
        {
            FB.API("/me/invitable_friends?fields=name,id,picture.height(200).width(200)", HttpMethod.GET, result => {
                if (result.Error != null || result.ResultDictionary == null || !result.ResultDictionary.ContainsKey("data"))
                {
                    deferred.Reject();
                    return;
                }

                string serialized = serializer.Serialize(result.ResultDictionary["data"]);
                var invitableFriends = serializer.Deserialize<List<FacebookInvitableFriend>>(serialized);

                deferred.Resolve(invitableFriends);
            });
        }
        
        /// <summary>
        /// For a product named coins_100, the URL ends in /payment/facebook-product/coins_100, with
        /// the host taken from sfsConfig. Products whose name contains "subscription" return
        /// without opening the dialog; their confirmation goes through
        /// FinalizeWebCanvasSubscriptionPayment. The quantity is always 1.
        /// </summary>
        public void InitWebCanvasPayment(RealProduct product)
        {
            string productSlugUrlWeb = "https://" + sfsConfig.ServerName() + "/payment/facebook-product/" + product.ProductName;

            if(product.ProductName.Contains("subscription"))
            {
                return;
            }
            else
            {
                FB.Canvas.Pay(
                    productSlugUrlWeb,
                    "purchaseitem",
                    1,
                    null,
                    null,
                    null,
                    null,
                    null,
                    result =>
                    {
                        // A non-empty error only gets logged. Otherwise the raw reply is
                        // deserialized, tagged with the product name and sent to the server for
                        // confirmation.
                        if(result.Error != null && result.Error.Length > 0) {
                            Log.Trace("[ERROR] " + result.Error);
                            return;
                        }

                        FacebookPurchaseApiResponse fbApiResponse = serializer.Deserialize<FacebookPurchaseApiResponse>(result.RawResult);
                        FacebookPurchaseRequest fbPurchase = fbApiResponse.response;
                        fbPurchase.productName = product.ProductName;
						sfsMediator.RequestConfirmFacebookPayment(fbPurchase);
                    }
                );
            }
        }

        /// <summary>
        /// If the login did not produce a session, the method returns without logging or notifying
        /// anyone.
        /// </summary>
        private void BindAccountAuthCallback(ILoginResult result)
        {
            if (FB.IsLoggedIn)
            {
                FB.API(
                    CreateOpenGraphLoginQuery(),
                    HttpMethod.GET,
                    graphResult => {
                        FacebookBrowserLogin loginInfo = CreateloginInfo(graphResult);
                        register.SubmitBindFacebookAccount(loginInfo.accessToken);
                    }
                );
            }
        }

        private void LoginAuthCallback(ILoginResult result)
        {
            if (FB.IsLoggedIn)
            {
                FB.API(
                    CreateOpenGraphLoginQuery(),
                    HttpMethod.GET,
                    graphResult => { 
                        FacebookBrowserLogin loginInfo = CreateloginInfo(graphResult);
                        login.RequestFacebookLogin(loginInfo);
                    }
                );
            }
            else {
                Log.Trace(result.Error);
            }
        }

        private void InitCallback()
        {
            if (FB.IsInitialized)
            {
                // Signal an app activation App Event
                FB.ActivateApp();
            }
            else
            {
                Log.Trace("Failed to Initialize the Facebook SDK");
            }
        }

        private FacebookBrowserLogin CreateloginInfo(IGraphResult graphResult)
        {
            FacebookBrowserLogin loginInfo = new FacebookBrowserLogin();
            Random random = new Random((int)DateTime.Now.Ticks);
            loginInfo.email = Guid.NewGuid() + "@NOEMAIL.COM";
            loginInfo.id = (string)graphResult.ResultDictionary["id"];
            loginInfo.name = (string)graphResult.ResultDictionary["name"];
            if(graphResult.ResultDictionary.ContainsKey("email"))
            {
                loginInfo.email = (string)graphResult.ResultDictionary["email"];
            }

            loginInfo.accessToken = Facebook.Unity.AccessToken.CurrentAccessToken.TokenString;
            return loginInfo;
        }

        /// <summary>
        /// These fields are what CreateloginInfo reads: id, name and, when present, email.
        /// </summary>
        private string CreateOpenGraphLoginQuery()
        {
            string query = "/me?fields=name,id,email,gender,locale,age_range";
            return query;
        }

        /// <summary>
        /// Every login in this class asks for these three read permissions. Invitable-friend
        /// lookups and app requests rely on the user_friends permission.
        /// </summary>
        private List<string> CreatePermissions()
        {
            List<string> permissions = new List<string>();
            permissions.Add("public_profile");
            permissions.Add("email");
            permissions.Add("user_friends");

            return permissions;
        }

        /// <summary>
        /// Passed to FB.Init as the visibility callback. It does nothing when the SDK hides or
        /// shows the game.
        /// </summary>
        private void OnHideUnity(bool isGameShown)
        {
        }
    }
}
