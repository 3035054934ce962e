
/*
 * Builds a plain player from a PlayerDto and builds session players in three forms. The online
 * form is assembled from the DTO plus friends, blocked players, login bonus info, business token,
 * email, session token and ratings. The offline form takes no input, and the guest form is built
 * from a GuestPlayerDto.
 */
namespace CoreNS
{
	public interface IPlayerFactory
	{
		IPlayer CreatePlayer(PlayerDto playerDto);
		ISessionPlayer CreateSessionPlayer(PlayerDto playerDto, IUserFriends userFriends, IBlockedPlayers blockedplayers, 
			ILoginBonusInfo loginBonusInfo, string facebookBusinessToken, string email, SessionToken sessionToken, UserRatings userRatings);
		ISessionPlayer CreateOfflineSessionPlayer ();
		ISessionPlayer CreateGuestSessionPlayer (GuestPlayerDto guestPlayerDto);
	}
}
