/*
 * Decides which user gifts to request or open, based on the session's gift list and player level,
 * and sends the requests through the server mediator. Every check reads session.Gifts again, so it
 * reflects the list the session holds at the time of the call.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public class UserGiftRequestManager : IUserGiftRequestManager
	{
		[Inject]
		public ISession session {get; set;}

		[Inject]
		public ISFSConfig sfsConfig { get; set; }

		[Inject]
		public ISmartfoxServerMediator sfsMediator {get; set;}

		public UserGiftRequestManager ()
		{
		}

		/// <summary>
		/// Requests the mini-slots free spin only when the player has no gift of that name in any
		/// state and is above level 2.
		/// </summary>
		public void RequestPendingGifts()
		{
            if (HasToRequestMiniSlotsGift())
            {
				RequestGift("minislots_free_spin", string.Empty);
			}
		}

		/// <summary>
		/// Each gift name is checked on its own, so up to three open requests can go out in one
		/// call. For each name, only the first pending gift is opened.
		/// </summary>
		public void OpenAutomaticPendingGifts()
		{
			if(IsGiftPending("minislots_free_spin"))
			{
				RequestOpenGift("minislots_free_spin");
			}

			if(IsGiftPending("facebook_invite_10"))
			{
				RequestOpenGift("facebook_invite_10");
			}

			if(IsGiftPending("facebook_invite_50"))
			{
				RequestOpenGift("facebook_invite_50");
			}
		}

		public bool HasToRequestLoginMobileGift()
		{
			List<UserGift> gifts = session.Gifts;
			ISessionPlayer player = session.Player;
			string zone = sfsConfig.ZoneName();

			// A gift counts only when both its payload equals the current zone and its name
			// matches. A login gift held for another zone therefore does not block a request for
			// this one.
			bool alreadyHasGift = gifts.FindAll(gift => gift.payload == zone)
				.FindAll(gift => gift.name == "login_on_mobile").Count > 0;

			return (!alreadyHasGift && player.Score.Level > 6);
		}

		public void RequestLoginMobileGift()
		{
			RequestGift("login_on_mobile", sfsConfig.ZoneName());
		}

		public bool IsGiftPending(string giftName, string payload)
		{
			List<UserGift> gifts = session.Gifts;
			return gifts.Exists(gift => gift.IsName(giftName) && gift.payload == payload && gift.IsPending());
		}

		/// <summary>
		/// Unlike the private RequestOpenGift, this matches the name with == rather than IsName and
		/// also requires the payload to match. If no pending gift matches, it sends nothing.
		/// </summary>
		public void OpenGift(string giftName, string payload)
		{
			List<UserGift> gifts = session.Gifts;
			UserGift gift = gifts.Find(g => g.name == giftName && g.payload == payload && g.IsPending());
			
			if(gift == null) {
				return;
			}
			
			sfsMediator.RequestOpenUserGift(new OpenUserGiftRequest(gift.id));
		}

		private void RequestOpenGift(string giftName)
		{
			List<UserGift> gifts = session.Gifts;
			UserGift gift = gifts.Find(g => g.name == giftName && g.IsPending());
			
			if(gift == null) {
				return;
			}
			
			sfsMediator.RequestOpenUserGift(new OpenUserGiftRequest(gift.id));
		}


		private bool IsGiftPending(string giftName)
		{
			List<UserGift> gifts = session.Gifts;
			return gifts.Exists(gift => gift.IsName(giftName) && gift.IsPending());
		}

		private void RequestGift(string gitfName, string payload)
		{
			sfsMediator.RequestUserGift(new RequestUserGiftRequest(gitfName, payload));
		}

		private bool HasToRequestMiniSlotsGift()
		{
			List<UserGift> gifts = session.Gifts;
			ISessionPlayer player = session.Player;
			UserGift userGift = gifts.Find(gift => gift.name == "minislots_free_spin");
			
			return userGift == null && player.Score.Level > 2;
		}
	}
}
