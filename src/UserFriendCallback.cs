namespace CoreNS
{
	/// <summary>
	/// Callback carrying a player's friends and blocked players.
	/// </summary>
	public delegate void UserFriendCallback (IUserFriends friends);
}
