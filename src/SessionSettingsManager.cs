/*
 * Applies user setting changes to the session's current settings, then hands that same settings
 * object back to the session, whose SaveSettings dispatches the saved and updated events. Settings
 * and player are read from the injected session on every call, so the session must have settings
 * loaded before any change method runs. It also maps Unity's system language to one of four
 * supported language names.
 */
using System;
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class SessionSettingsManager : ISettingsManager
	{
		public SessionSettingsManager ()
		{
		}

		[Inject]
		public ISession session { get; set; }

		[Inject(ContextKeys.CONTEXT_DISPATCHER)] public IEventDispatcher dispatcher { get; set;}

		public ISettings settings {
			get {
				return this.session.Settings;
			}
		}

		private ISessionPlayer player {
			get {
				return this.session.Player;
			}
		}

		public void ChangeLanguage (string language)
		{
			this.settings.ChangeLanguage (language);
			this.SaveSettings ();
		}

		public void ChangeCountry (ILocation location)
		{
			// Country changes are capped by the settings; when no change is available, nothing is
			// modified and no event fires.
			if(!this.IsCoutryChangeAvailable()){
				return;
			}

			// The count is raised before saving so the persisted settings include this change.
			this.settings.IncreaseCountryChanges ();
			this.player.ChangeLocation (location);
			this.dispatcher.Dispatch ("SESSION_PLAYER_CHANGE_LOCATION", this.session.Player);
			this.SaveSettings ();
		}

		public bool IsCoutryChangeAvailable() {
			return this.settings.IsCoutryChangeAvailable();
		}

		public void EnableMusic ()
		{
			this.settings.EnableMusic ();
			this.SaveSettings ();
		}

		public void DisableMusic ()
		{
			this.settings.DisableMusic ();
			this.SaveSettings ();
		}

		public void EnableFx ()
		{
			this.settings.EnableFx ();
			this.SaveSettings ();
		}

		public void DisableFx ()
		{
			this.settings.DisableFx ();
			this.SaveSettings ();
		}

		public void EnablePrivateChat ()
		{
			this.settings.EnablePrivateChat ();
			this.SaveSettings ();
		}

		public void DisablePrivateChat ()
		{
			this.settings.DisablePrivateChat ();
			this.SaveSettings ();
		}

		public void EnableAllChallenge ()
		{
			this.settings.EnableAllChallenge ();
			this.SaveSettings ();
		}

		public void EnableFriendsChallenge ()
		{
			this.settings.EnableFriendsChallenge ();
			this.SaveSettings ();
		}

		public void DisableChallenge ()
		{
			this.settings.DisableChallenge ();
			this.SaveSettings ();
		}

		public void EnableFriendshipNotification ()
		{
			this.settings.EnableFriendshipNotification ();
			this.SaveSettings ();
		}

		public void DisableFriendshipNotification ()
		{
			this.settings.DisableFriendshipNotification ();
			this.SaveSettings ();
		}

		public string GetSystemLanguage ()
		{
			string systemLanguage = this.DiscoverSystemLanguage();
			if (systemLanguage == null)
				return "English";

			// Application.systemLanguage names such as "Spanish" match here; any other language,
			// for example "German", falls back to "English".
			switch (systemLanguage)
			{
			case "en":
			case "English":
				return "English";
			case "es":
			case "Spanish":
				return "Spanish";
			case "pt":
			case "Portuguese":
				return "Portuguese";
			case "fr":
			case "French":
				return "French";
			default:
				return "English";
			}
		}

		private string DiscoverSystemLanguage(){
			try{
				return Application.systemLanguage.ToString();
			} catch(Exception){
				return Application.systemLanguage.ToString();
			}
		}

		/// <summary>
		/// Passes the same settings instance back, so the session announces the object just
		/// mutated.
		/// </summary>
		private void SaveSettings ()
		{
			this.session.SaveSettings (this.settings);
		}
	}
}
