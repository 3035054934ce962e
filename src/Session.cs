/*
 * Holds the logged-in session state: the player, settings, sorted phrases and gift lists. Save
 * methods store a value and announce it through the injected dispatcher, while Initialize methods
 * store it with fewer events or none. Player logins are written to the injected repository,
 * including bookkeeping for a guest record. SavePlayer must run before methods that dereference
 * the player, such as SaveFriends and SaveLastSessionToken.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS {
	public class Session : ISession
	{
		private ISessionPlayer player;
		private ISettings settings;
		private SessionToken lastSessionToken = new SessionToken(string.Empty);
		private List<IPhrase> sortedPhrases;

		public Session ()
		{
			this.sortedPhrases = new List<IPhrase> ();
			this.Gifts = new List<UserGift> ();
			this.OpenedGiftOnSession = new List<UserGift> ();
		}

		public ISessionPlayer Player {
			get {
				return this.player;
			}
		}

		public ISettings Settings {
			get {
				return this.settings;
			}
		}

		[Inject(ContextKeys.CONTEXT_DISPATCHER)] public IEventDispatcher dispatcher { get; set;}
		[Inject] public IPlayerLoginDtoRepository repository { get; set; }

		public List<IPhrase> SortedPhrases {
			get {
				return this.sortedPhrases;
			}
		}
		public List<UserGift> Gifts { get; private set; }
		public List<UserGift> OpenedGiftOnSession { get; private set; }

		/// <summary>
		/// A session exists exactly while a player is stored; Logout clears it.
		/// </summary>
		public bool HasSession ()
		{
			return (this.player != null);
		}

		/// <summary>
		/// Removing by id first keeps at most one entry per gift id, so adding again replaces the
		/// older entry.
		/// </summary>
		public void AddOpenedGift (UserGift gift) {
			RemoveOpenedGift (gift);
			this.OpenedGiftOnSession.Add (gift);
		}

		public void RemoveOpenedGift (UserGift gift) {
			this.OpenedGiftOnSession.RemoveAll ((UserGift giftNode) => {
				return giftNode.id == gift.id;
			});
		}

		public void SavePlayer (ISessionPlayer player)
		{
			this.player = player;

			// Guests are not persisted; other players go through PersistPlayerLogin, which itself
			// acts only on a SessionPlayer.
			if (!player.IamGuest ()) {
				this.PersistPlayerLogin ();
			}

			this.dispatcher.Dispatch ("SESSION_PLAYER_SAVED", player);
		}

		public void SaveSettings (ISettings settings)
		{
			this.settings = settings;
			this.dispatcher.Dispatch ("SESSION_SETTINGS_SAVED", settings);
			this.dispatcher.Dispatch ("SESSION_SETTINGS_UPDATED", settings);
		}

		public void SaveRateOnAndroid ()
		{
			// If rating or the dispatch throws, the exception is swallowed and the caller sees no
			// error.
			try {
				this.player.UserRatings.RateOnGooglePlay ();
				this.dispatcher.Dispatch ("SESSION_PLAYER_SAVED", this.player);
			} catch {
			}
		}

		public void SaveRateOnIos ()
		{
			try {
				this.player.UserRatings.RateOnIos ();
				this.dispatcher.Dispatch ("SESSION_PLAYER_SAVED", this.player);
			} catch {
			}
		}

		/// <summary>
		/// The friends live on the player, which announces the change itself.
		/// </summary>
		public void SaveFriends (IUserFriends userFriends)
		{
			this.player.UpdateFriends (userFriends);
		}

		/// <summary>
		/// Unlike SaveSettings, only SESSION_SETTINGS_UPDATED is dispatched here.
		/// </summary>
		public void InitializeSettings (ISettings settings)
		{
			this.settings = settings;
			this.dispatcher.Dispatch ("SESSION_SETTINGS_UPDATED", settings);
		}

		public void SaveSortedPhrases (List<IPhrase> sortedPhrases)
		{
			// Phrase order is kept only for a logged-in, non-guest player; otherwise the call does
			// nothing and no event fires.
			if (this.Player == null) {
				return;
			}
			if ((this.Player.IamGuest ())) {
				return;
			}

			this.sortedPhrases = sortedPhrases;
			this.dispatcher.Dispatch ("SESSION_PHRASES_ORDER_SAVED");
		}

		public void InitializeSortedPhrases (List<IPhrase> sortedPhrases)
		{
			if (this.Player == null) {
				return;
			}
			if ((this.Player.IamGuest ())) {
				return;
			}

			this.sortedPhrases = sortedPhrases;
		}

		public void InitializeGifts (List<UserGift> gifts)
		{
			this.Gifts = gifts;
		}

		public void SaveGifts (List<UserGift> gifts)
		{
			this.Gifts = gifts;
			this.dispatcher.Dispatch ("SESSION_GIFT_SAVED", this.player);
		}

		/// <summary>
		/// The token lives on the player; persisting afterwards writes the new token to the
		/// repository.
		/// </summary>
		public void SaveLastSessionToken (SessionToken lastSessionToken)
		{
			this.player.ChangeSessionToken (lastSessionToken);
			this.PersistPlayerLogin ();
		}

		public bool IsOnlineSession ()
		{
			return !this.IsOfflineSession ();
		}

		public bool IsOfflineSession ()
		{
			return (this.player is SessionOfflinePlayer);
		}

		public void Logout ()
		{
			this.repository.Remove();
			this.player = null;
			this.lastSessionToken = new SessionToken(string.Empty);
			this.sortedPhrases = new List<IPhrase>();
			this.settings = null;
			// Gifts is cleared in place rather than replaced, so callers holding the list see it
			// empty.
			this.Gifts.Clear();
			this.dispatcher.Dispatch ("LOGOUT");
		}

		public void SyncServerSessionPlayer ()
		{
			this.dispatcher.Dispatch ("REQUEST_SESSION_PLAYER_SYNC");
		}

		private void PersistPlayerLogin ()
		{
			if(!(this.Player is SessionPlayer)){
				return;
			}

			ISessionPlayer sessionPlayer = this.Player;
			PlayerLoginDto playerLoginDto = new PlayerLoginDto (sessionPlayer.Username, this.Player.SessionToken.Token);
			this.repository.Persist (playerLoginDto);

			// An unvalidated player is saved as the guest record when none exists. Once
			// credentials are validated, the stored guest is removed only if it has the same
			// username.
			if ((!sessionPlayer.HasAnyCredentialsValidated) && (!this.repository.ExistsGuest ())) {
				this.repository.PersistGuestPlayer (playerLoginDto);
			} else if ((sessionPlayer.HasAnyCredentialsValidated) && (this.repository.ExistsGuest ())) {
				PlayerLoginDto playerLoginDtoGuest = this.repository.FindGuest ();
				if (playerLoginDtoGuest.username == sessionPlayer.Username) {
					this.repository.RemoveGuest ();
				}
			}
		}
	}
}
