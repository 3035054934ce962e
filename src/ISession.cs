/*
 * Holds the logged-in player, settings, sorted phrases, gifts and the gifts opened during the
 * session. It offers Save and Initialize methods for these, along with the friends and the last
 * session token, and records app ratings on Android and iOS. It also reports whether a session
 * exists and whether it is online or offline, logs out, and syncs the session player with the
 * server.
 */
using strange.extensions.context.api;
using System.Collections.Generic;

namespace CoreNS
{
	public interface ISession
	{
		ISessionPlayer Player { get; }
		ISettings Settings { get; }
		List<IPhrase> SortedPhrases { get; }
		List<UserGift> Gifts { get; }
		/// <summary>
		/// This list changes through AddOpenedGift and RemoveOpenedGift.
		/// </summary>
		List<UserGift> OpenedGiftOnSession { get; }
		void AddOpenedGift(UserGift gift);
		void RemoveOpenedGift(UserGift gift);
		bool HasSession ();
		void SavePlayer (ISessionPlayer player);
		void SaveSettings (ISettings settings);
		void SaveFriends (IUserFriends userFriends);
		void SaveSortedPhrases (List<IPhrase> sortedPhrases);
		void SaveLastSessionToken (SessionToken lastSessionToken);
		void InitializeSettings (ISettings settings);
		void InitializeSortedPhrases (List<IPhrase> sortedPhrases);
		void InitializeGifts (List<UserGift> gifts);
		void SaveGifts (List<UserGift> gifts);
		void SaveRateOnAndroid();
		void SaveRateOnIos();
		bool IsOnlineSession();
		bool IsOfflineSession();
		void Logout ();
		void SyncServerSessionPlayer ();
	}
}
