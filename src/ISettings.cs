/*
 * Holds the chosen language and a country-change counter with an availability check. It has on/off
 * toggles with queries for music, sound effects, private chat and friendship notifications.
 * Challenges have three modes set by separate calls: from everyone, from friends only, or
 * disabled.
 */
namespace CoreNS
{
	public interface ISettings
	{
		string Language { get; }
		void ChangeLanguage (string language);
		void IncreaseCountryChanges();
		bool IsCoutryChangeAvailable();
		void EnableMusic();
		void DisableMusic();
		void EnableFx();
		void DisableFx();
		void EnablePrivateChat();
		void DisablePrivateChat();
		void EnableAllChallenge();
		void EnableFriendsChallenge();
		void DisableChallenge();
		void EnableFriendshipNotification();
		void DisableFriendshipNotification();
		bool IsMusicEnable();
		bool IsFxEnable();
		bool IsPrivateChatEnable();
		bool IsAllChallengeEnable();
		bool IsChallengeDisable();
		bool IsFriendsChallengeEnable();
		bool IsFriendshipNotificationEnable();
	}
}
