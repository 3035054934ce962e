
/*
 * Builds GamePlayer instances for offline and online games. Each object is created through
 * Activator from the class that appConfig names, so that class must be GamePlayer or a subclass
 * with a parameterless constructor, or the cast throws. A PlayerProxy is then bound, the user type
 * is set, and the designs currently active in designManager are attached.
 */
namespace CoreNS
{
	public class GamePlayerFactory : IGamePlayerFactory
	{
		[Inject]
		public ApplicationConfiguration appConfig { set; get; }

		[Inject]
		public ISession session { set; get; }

		[Inject]
		public IAvatarFactory avatarFactory { set; get; }

		[Inject]
		public IDesignManager designManager { set; get; }

		public GamePlayerFactory()
		{
		}

		public IGamePlayer CreateOfflineHumanPlayer (string username) {
			PlayerDto playerDto = CreateDefaultPlayerDto (username);
			IPlayerProxy player = new PlayerProxy (playerDto);

			GamePlayer gamePlayer = (GamePlayer)System.Activator.CreateInstance (this.appConfig.GetPlayerClass());

			// The random avatar from CreateDefaultPlayerDto is replaced here by the session
			// player's avatar.
			player.Avatar = session.Player.Avatar;
			gamePlayer.BindPlayer (player);
			gamePlayer.SetAsHuman ();

			gamePlayer.UpdateDesign (designManager.GetActiveDesign ());
			gamePlayer.UpdateSecondaryDesign (designManager.GetActiveSecondaryDesign ());

			return gamePlayer;
		}

		/// <summary>
		/// Built as a human and then switched to CPU, so a CPU player also carries the session
		/// player's avatar.
		/// </summary>
		public IGamePlayer CreateOfflineCpuPlayer (string username)
		{
			IGamePlayer player = CreateOfflineHumanPlayer (username);
			player.SetAsCpu ();

			return player;
		}

		public IGamePlayer CreateOnlinePlayer (PlayerDto playerDto)
		{
			IGamePlayer player = CreateGamePlayer (playerDto);
			player.SetAsOnlineUser ();
			player.UpdateDesign (designManager.GetActiveDesign ());
			player.UpdateSecondaryDesign (designManager.GetActiveSecondaryDesign ());

			// An online player whose username matches the session player is switched back to
			// human, which lets the local user be told apart from remote opponents.
			if(session.Player.Username == player.Username) {
				player.SetAsHuman ();
			}

			return player;
		}

		private PlayerDto CreateDefaultPlayerDto(string username) {
			PlayerDto player = new PlayerDto ();
			player.username = username;
			player.avatar = avatarFactory.CreateRandomAvatar ().AvatarDto;

			return player;
		}

		/// <summary>
		/// Sets no user type, so the player keeps whatever type the constructor gave it until the
		/// caller sets one.
		/// </summary>
		private IGamePlayer CreateGamePlayer (PlayerDto playerDto) {
			IPlayerProxy player = new PlayerProxy (playerDto);

			GamePlayer gamePlayer = (GamePlayer)System.Activator.CreateInstance (this.appConfig.GetPlayerClass());
			gamePlayer.BindPlayer (player);

			gamePlayer.UpdateDesign (designManager.GetActiveDesign ());
			gamePlayer.UpdateSecondaryDesign (designManager.GetActiveSecondaryDesign ());

			return gamePlayer;
		}
	}
}
