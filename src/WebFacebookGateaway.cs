/*
 * Implements IFacebookGateaway without the Facebook SDK. FacebookEnvironmentGateaway uses it for
 * invitable friends on web outside the Facebook iframe. Its promise methods only create a deferred
 * and keep it in a field. The deferreds settle later, when outside code calls
 * OnGetInvitableFriends, OnInviteFriends or AddInvitedUsers, or when a repeat call rejects them.
 * Init, Login, BindFacebookAccount, InitWebCanvasPayment and FinalizeWebCanvasSubscriptionPayment
 * do nothing.
 */
using System.Collections.Generic;
using Facebook;
using System.Security.Cryptography;

namespace CoreNS {
    public class WebFacebookGateaway : IFacebookGateaway {
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        [Inject]
        public ISerializer serializer { get; set; }

        /// <summary>
        /// Each field holds at most one pending request of its kind. The On... callbacks resolve
        /// whatever is stored at the time they run.
        /// </summary>
        private uPromise.Deferred<List<FacebookInvitableFriend>> deferredGetInvitableFriends;
        private uPromise.Deferred<FacebookInviteRequest> deferredInviteFriends;
        private uPromise.Deferred<FacebookInvitedUsers> deferredInvitedUsers;
        private uPromise.Deferred<FacebookShareResult> deferredShare;

        public WebFacebookGateaway()
        {
        }

        public void Init()
        {
        }

        public void Login()
        {
        }

        /// <summary>
        /// Replaces the stored deferred without rejecting the previous one, unlike
        /// GetInviteFriends, so an earlier promise from either method is left pending.
        /// </summary>
        public uPromise.Promise<List<FacebookInvitableFriend>> GetInvitableFriends()
        {
            deferredGetInvitableFriends = new uPromise.Deferred<List<FacebookInvitableFriend>>();
            uPromise.Promise<List<FacebookInvitableFriend>> promise = deferredGetInvitableFriends.Promise;
            return promise;
        }

        public void BindFacebookAccount(ISessionPlayer sessionPlayer)
        {
        }

        public void InitWebCanvasPayment(RealProduct product)
        {
        }

        /// <summary>
        /// The deferred created here is not stored, so no method of this class settles the promise
        /// it returns.
        /// </summary>
        public uPromise.Promise<FacebookInviteRequest> InviteFriends(List<string> friendsIds)
        {
            return new uPromise.Deferred<FacebookInviteRequest>().Promise;
        }

        /// <summary>
        /// A pending invite is rejected before the new deferred is stored. That stored deferred is
        /// the one OnInviteFriends resolves.
        /// </summary>
        public uPromise.Promise<FacebookInviteRequest> InviteFriends(List<string> friendsIds, string messageOriginal, string titleOriginal)
        {
            if (deferredInviteFriends != null)
            {
                deferredInviteFriends.Reject();
            }

            deferredInviteFriends = new uPromise.Deferred<FacebookInviteRequest>();

            uPromise.Promise<FacebookInviteRequest> promise = deferredInviteFriends.Promise;
            return promise;
        }

        /// <summary>
        /// This is the method FacebookEnvironmentGateaway calls. The promise settles through
        /// OnGetInvitableFriends, or is rejected when this method is called again.
        /// </summary>
        public uPromise.Promise<List<FacebookInvitableFriend>> GetInviteFriends()
        {
            if (deferredGetInvitableFriends != null)
            {
                deferredGetInvitableFriends.Reject();
            }

            deferredGetInvitableFriends = new uPromise.Deferred<List<FacebookInvitableFriend>>();

            uPromise.Promise<List<FacebookInvitableFriend>> promise = deferredGetInvitableFriends.Promise;
            return promise;
        }

        /// <summary>
        /// Works the same as the SDK gateway: asks the server for invitations, and resolution
        /// arrives through AddInvitedUsers.
        /// </summary>
        public uPromise.Promise<FacebookInvitedUsers> InvitedFriends()
        {
            if (deferredInvitedUsers != null)
            {
                deferredInvitedUsers.Reject();
            }

            deferredInvitedUsers = new uPromise.Deferred<FacebookInvitedUsers>();

            sfsMediator.RequestFacebookInvitations();

            var promise = deferredInvitedUsers.Promise;
            return promise;
        }

        /// <summary>
        /// Rejects any earlier pending share and returns a new promise.
        /// </summary>
        public uPromise.Promise<FacebookShareResult> Share(FacebookShareAction action)
        {
            if (deferredShare != null)
            {
                deferredShare.Reject();
            }

            deferredShare = new uPromise.Deferred<FacebookShareResult>();

            var promise = deferredShare.Promise;
            return promise;
        }

        public void AddInvitedUsers(FacebookInvitedUsers invitedUsers)
        {
            if (deferredInvitedUsers == null)
            {
                return;
            }
            deferredInvitedUsers.Resolve(invitedUsers);
        }

        /// <summary>
        /// Requires a prior GetInvitableFriends or GetInviteFriends call. Otherwise the field is
        /// null and this throws.
        /// </summary>
        public void OnGetInvitableFriends(List<FacebookInvitableFriend> friendList)
        {
            this.deferredGetInvitableFriends.Resolve(friendList);
        }

        /// <summary>
        /// Requires a prior three-argument InviteFriends call. Otherwise the field is null and this
        /// throws.
        /// </summary>
        public void OnInviteFriends(FacebookInviteRequest inviteRequest)
        {
			this.deferredInviteFriends.Resolve(inviteRequest);
        }

        public void FinalizeWebCanvasSubscriptionPayment(FacebookSubscriptionPayment payment)
        {
        }
    }
}
