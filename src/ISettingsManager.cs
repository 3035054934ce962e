/*
 * Exposes the current settings and offers the same toggles, plus a country change that takes a
 * location. It also reads the system language.
 */
namespace CoreNS
{
	public interface ISettingsManager
	{
		/// <summary>
		/// The property name is lower case, unlike the other members.
		/// </summary>
		ISettings settings { get; }
		void ChangeLanguage (string language);
		void ChangeCountry (ILocation location);
		bool IsCoutryChangeAvailable ();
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
		string GetSystemLanguage();
	}
}
