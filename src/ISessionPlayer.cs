/*
 * Extends IPlayer with the logged-in user's session data: session token, friends, friend and
 * blocked ids, ratings, business token, email, login and VIP bonuses, sex and credential state. It
 * adds guest checks and mutators for the token, email, location, avatar, coins, friends, blocking
 * and status. It also has flags for whether the app was rated on Google Play and on iOS.
 */
using System.Collections.Generic;
using strange.extensions.injector.api;

namespace CoreNS
{
	public interface ISessionPlayer : IPlayer
	{
		SessionToken SessionToken { get; }
		IUserFriends UserFriends { get; }
		UserRatings UserRatings { get; }
		List<string> FriendsIds { get; }
		List<string> BlockedIds { get; }
		string FacebookBusinessToken { get; }
		string Email { get; }
		int LoginBonus { get; }
		int VipBonus { get; }
		bool HasLoginBonus { get; }
		bool HasVipBonus { get; }
		bool HasAnyCredentialsValidated { get; }
		ISex Sex { get; }
		void IncreaseSlotsScore (long amount);
		/// <summary>
		/// Three guest checks exist: plain guest, registered guest, and either kind.
		/// </summary>
		bool IamGuest ();
		bool IamRegisteredGuest ();
		bool IamAnyKindGuest ();
		void ChangeSessionToken (SessionToken sessionToken);
		void ChangeEmail (string email);
		void ChangeLocation (ILocation location);
		void UpdateAvatar (IAvatarProxy avatar);
		/// <summary>
		/// Coins are added and subtracted as ICoin values rather than raw numbers.
		/// </summary>
		void AddCoins (ICoin coin);
		void SubstractCoins (ICoin coin);
		bool IsMe (IPlayer player);
		void UpdateFriends (IUserFriends userFriends);
		/// <summary>
		/// IsFriend takes either a player or a raw user id.
		/// </summary>
		bool IsFriend (IPlayer player);
		bool IsFriend (string userId);
		bool IsBlocked (IPlayer player);
		int CountBlocked ();
		void BlockPlayer (IPlayer player);
		void UnblockPlayer (IPlayer player);
		void UpdatePlayerStatus (IPlayerStatus playerStatus);
		IBlockedPlayers CloneBlockedPlayers ();
		bool HasRateOnGooglePlay ();
		bool HasRateOnIos ();
	}
}
