/*
 * Switches between the app's scenes, with one method per destination, and exposes the scene change
 * info and a current-scene check. Some destinations take context, such as a config definition, a
 * game config or a venue name. ForceChangeScene accepts any scene name.
 */
namespace CoreNS
{
	public interface ISceneController
	{
		ISceneChangeInfo SceneChangeInfo { get; }
		bool IsCurrentScene (string sceneName);
		void GoToLogin ();
		void GoToUpgradeApplication ();
		void GoToCompleteRegister();
		/// <summary>
		/// data defaults to null, so the home scene can be opened without extra context.
		/// </summary>
		void GoToHome (object data = null);
		void GoToReconnecting ();
		void GoToResyncronizer();
		void GoToMatch ();
		void GoToDebugMatch ();
		void GoToMatchChangeRound ();
		void GoToCustomPlayers (IConfigDefinition config);
		void GoToCustomPlayers ();
		void GoToCustomMatchOnline ();
		void GoToCustomVenue ();
		void GoToCustomMatchOffline ();
		/// <summary>
		/// obj defaults to null as well.
		/// </summary>
		void GoToUsersList (MyObject obj = null);
		void GoToLimbo (IConfigGame config);
		void GoToLimbo ();
		void GoToMoreGames ();
		void GoToAvatarometer ();
		void GoToSetAtlas ();
		void GoToSlots ();
		void GoToSlotsVenue (string venueName);
		void ForceChangeScene (string sceneName);
	}
}
