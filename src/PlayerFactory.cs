/*
 * Creates plain players and the session player variants. Full players and full session players
 * have their avatar passed to avatarFactory.SanetizeAvatar once they are built. Guest and offline
 * session players get a freshly generated random avatar, which is not sanitized. The context
 * dispatcher is handed to full session players, so they can raise events of their own.
 */
using strange.extensions.context.api;

namespace CoreNS
{
	public class PlayerFactory : IPlayerFactory
	{
		[Inject]
		public ISession session { set; get; }

		[Inject]
		public IAvatarFactory avatarFactory { set; get; }

		[Inject]
		public IPlayerLoginDtoRepository playerLoginDtoRepository { set; get; }

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher dispatcher { set; get; }

		public PlayerFactory()
		{
		}

		public IPlayer CreatePlayer (PlayerDto playerDto)
		{
			Player player = new Player (playerDto);
			// The avatar is sanitized after construction, so it is the object Avatar returns that
			// is adjusted, not the DTO passed in.
			avatarFactory.SanetizeAvatar (player.Avatar);

			return player;
		}

		public ISessionPlayer CreateSessionPlayer(
			PlayerDto playerDto,
			IUserFriends userFriends,
			IBlockedPlayers blockedplayers,
			ILoginBonusInfo loginBonusInfo,
			string facebookBusinessToken,
			string email,
			SessionToken sessionToken,
			UserRatings userRatings
		) {
			ISessionPlayer player = new SessionPlayer(playerDto, userFriends, blockedplayers, loginBonusInfo, dispatcher, facebookBusinessToken, email, sessionToken, userRatings);
			avatarFactory.SanetizeAvatar (player.Avatar);

			return player;
		}

		public ISessionPlayer CreateGuestSessionPlayer(GuestPlayerDto guestPlayerDto) {
			return new SessionGuestPlayer (guestPlayerDto, avatarFactory.CreateRandomAvatar());
		}

		public ISessionPlayer CreateOfflineSessionPlayer(){
			ISessionPlayer player = new SessionOfflinePlayer (avatarFactory.CreateRandomAvatar ());

			return player;
		}
	}
}
