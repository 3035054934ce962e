/*
 * Wraps a settings DTO behind the ISettings interface. Each setter writes one DTO field and each
 * query reads it back, using the SettingsType string constants for the chat, challenge and
 * friendship notification modes. The language is stored as given but read out through a lazily
 * created LanguageNormalizer.
 */
namespace CoreNS
{
	public class SessionSettingsProxy : ISettings
	{
		public SessionSettingsDto settingsDto;
		private ILanguageNormalizer languageNormalizer;

		public SessionSettingsProxy (SessionSettingsDto sessionSettingsDto)
		{
			this.settingsDto = sessionSettingsDto;
		}

		public string Language {
			get {
				return this.GetUnityLanguage ();
			}
		}

		public int CountryChanges {
			get {
				return this.settingsDto.country;
			}
		}

		/// <summary>
		/// The DTO's country field counts changes made. With a cap of 1, a change is allowed only
		/// while the count is 0: 0+1&lt;=1 is true, but after one increase 1+1&lt;=1 is false.
		/// </summary>
		private const int MAX_COUNTRY_CHANGES = 1;

		public void IncreaseCountryChanges()
		{
			this.settingsDto.country++;
		}

		public bool IsCoutryChangeAvailable()
		{
			return ((this.settingsDto.country + 1) <= MAX_COUNTRY_CHANGES);
		}

		public void ChangeLanguage (string language)
		{
			this.settingsDto.language = language;
		}

		public void EnableMusic ()
		{
			this.settingsDto.music = true;
		}

		public void DisableMusic ()
		{
			this.settingsDto.music = false;
		}

		public void EnableFx ()
		{
			this.settingsDto.fx = true;
		}

		public void DisableFx ()
		{
			this.settingsDto.fx = false;
		}

		/// <summary>
		/// Enabling sets friends-only, the same value IsPrivateChatEnable checks for.
		/// </summary>
		public void EnablePrivateChat ()
		{
			this.settingsDto.privateChat = SettingsType.PRIVATE_CHAT_FRIENDS_ONLY;
		}

		public void DisablePrivateChat ()
		{
			this.settingsDto.privateChat = SettingsType.PRIVATE_CHAT_DISABLE;
		}

		public void EnableAllChallenge ()
		{
			this.settingsDto.challenge = SettingsType.CHALLENGE_ALL;
		}

		public void EnableFriendsChallenge ()
		{
			this.settingsDto.challenge = SettingsType.CHALLENGE_FRIENDS_ONLY;
		}

		public void DisableChallenge ()
		{
			this.settingsDto.challenge = SettingsType.CHALLENGE_DISABLE;
		}

		public void EnableFriendshipNotification ()
		{
			this.settingsDto.friendsNot = SettingsType.FRIENDSHIP_NOTIFICATION_ALL;
		}

		public void DisableFriendshipNotification ()
		{
			this.settingsDto.friendsNot = SettingsType.FRIENDSHIP_NOTIFICATION_DISABLE;
		}

		public bool IsMusicEnable ()
		{
			return this.settingsDto.music;
		}

		public bool IsFxEnable ()
		{
			return this.settingsDto.fx;
		}

		public bool IsPrivateChatEnable ()
		{
			return (this.settingsDto.privateChat == SettingsType.PRIVATE_CHAT_FRIENDS_ONLY);
		}

		public bool IsAllChallengeEnable ()
		{
			return (this.settingsDto.challenge == SettingsType.CHALLENGE_ALL);
		}

		public bool IsFriendsChallengeEnable ()
		{
			return (this.settingsDto.challenge == SettingsType.CHALLENGE_FRIENDS_ONLY);
		}

		/// <summary>
		/// Each challenge query compares against one of the three modes, so exactly one is true
		/// while the DTO holds one of those values.
		/// </summary>
		public bool IsChallengeDisable ()
		{
			return (this.settingsDto.challenge == SettingsType.CHALLENGE_DISABLE);
		}

		public bool IsFriendshipNotificationEnable ()
		{
			return (this.settingsDto.friendsNot == SettingsType.FRIENDSHIP_NOTIFICATION_ALL);
		}

		/// <summary>
		/// Language returns the normalizer's translation of the stored value, not the raw string
		/// passed to ChangeLanguage.
		/// </summary>
		private string GetUnityLanguage ()
		{
			if (this.languageNormalizer == null) {
				this.languageNormalizer = new LanguageNormalizer ();
			}

			return this.languageNormalizer.TranslateToUnityLanguage (this.settingsDto.language);
		}
	}
}
