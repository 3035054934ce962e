/*
 * Facebook integration: init and login, binding a session player, web canvas payments, friend
 * invites and sharing. The asynchronous calls return uPromise Promises.
 */
using UnityEngine;
using uPromise;
using System.Collections.Generic;

namespace CoreNS{
	public interface IFacebookGateaway {
		void Init ();
		void Login();
		void BindFacebookAccount (ISessionPlayer sessionPlayer);
		/// <summary>
		/// Starts a payment for a RealProduct, and FinalizeWebCanvasSubscriptionPayment completes a
		/// subscription payment.
		/// </summary>
		void InitWebCanvasPayment (RealProduct product);
		void FinalizeWebCanvasSubscriptionPayment(FacebookSubscriptionPayment payment);
		Promise<List<FacebookInvitableFriend>> GetInvitableFriends ();
		Promise<FacebookInviteRequest> InviteFriends (List<string> friendsIds);
		Promise<FacebookInvitedUsers> InvitedFriends ();
		Promise<FacebookShareResult> Share (FacebookShareAction action);
		void AddInvitedUsers (FacebookInvitedUsers invitedUsers);

	}
}
