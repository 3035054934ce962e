/*
 * Applies friend, unfriend, block and unblock actions for the session player. It updates the local
 * session state first and then dispatches one request event with the affected ids. Adding friends
 * and blocking players cross-call each other: newly added friends who were blocked get unblocked,
 * and newly blocked players who were friends get removed as friends. Per-tier caps come from the
 * injected configuration, and hitting a cap dispatches a separate event for each refused player.
 */
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class RelationshipManager : IRelationshipManager
	{
		[Inject]
		public IRelationshipConfiguration relationshipConfiguration { get; set; }

		[Inject]
		public ISession session { get; set; }

		[Inject]
		public IPlatformInfo PlatformInfo { get; set; }

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

		/// <summary>
		/// The blocked players are captured before any change and unblocked after the add request
		/// is sent. Players already friends are skipped.
		/// </summary>
		public void AddFriendsToSessionPlayer(List<IPlayer> players)
		{
			if (players.Count == 0)
			{
				return;
			}
			ISessionPlayer sessionPlayer = session.Player;
			List<string> friendIds = new List<string>();
			List<IPlayer> blockedList = players.FindAll((IPlayer player) => sessionPlayer.IsBlocked(player));
			foreach (IPlayer player2 in players)
			{
				if (!sessionPlayer.IsFriend(player2))
				{
					// The cap is checked again for each player, and every accepted add grows
					// FriendsIds, so a batch can fill up partway. The add request is still
					// dispatched even if it ends up empty.
					ValidateAndAddFriend(sessionPlayer, player2, friendIds);
				}
			}
			dispatcher.Dispatch("REQUEST_ADD_FRIENDS", friendIds);
			UnblockPlayersToSessionPlayer(blockedList);
		}

		/// <summary>
		/// Every given id is sent, and removed locally, whether or not it was a friend.
		/// </summary>
		public void RemoveFriendsToSessionPlayer(List<IPlayer> players)
		{
			if (players.Count == 0)
			{
				return;
			}
			ISessionPlayer sessionPlayer = session.Player;
			List<string> friendIds = new List<string>();
			foreach (IPlayer player in players)
			{
				friendIds.Add(player.UserId);
				sessionPlayer.UserFriends.FriendsIds.Remove(player.UserId);
			}
			dispatcher.Dispatch("REQUEST_REMOVE_FRIENDS", friendIds);
		}

		/// <summary>
		/// Friends among the targets are captured first and unfriended only after the block request
		/// is dispatched.
		/// </summary>
		public void BlockPlayersToSessionPlayer(List<IPlayer> players)
		{
			if (players.Count == 0)
			{
				return;
			}
			ISessionPlayer sessionPlayer = session.Player;
			List<string> blockedIds = new List<string>();
			List<IPlayer> friendsList = players.FindAll((IPlayer player) => sessionPlayer.IsFriend(player));
			foreach (IPlayer player2 in players)
			{
				if (!sessionPlayer.IsBlocked(player2))
				{
					ValidateAndAddBlocked(sessionPlayer, player2, blockedIds);
				}
			}
			dispatcher.Dispatch("REQUEST_BLOCK_PLAYER", blockedIds);
			RemoveFriendsToSessionPlayer(friendsList);
		}

		public void UnblockPlayersToSessionPlayer(List<IPlayer> players)
		{
			if (players.Count == 0)
			{
				return;
			}
			ISessionPlayer sessionPlayer = session.Player;
			List<string> unblockedIds = new List<string>();
			foreach (IPlayer player in players)
			{
				unblockedIds.Add(player.UserId);
				sessionPlayer.UnblockPlayer(player);
			}
			dispatcher.Dispatch("REQUEST_UNBLOCK_PLAYER", unblockedIds);
		}

		private void ValidateAndAddFriend(ISessionPlayer sessionPlayer, IPlayer player, List<string> friendIds)
		{
			int maxFriends = GetMaxFriends(sessionPlayer);
			if (sessionPlayer.UserFriends.FriendsIds.Count < maxFriends)
			{
				sessionPlayer.UserFriends.FriendsIds.Add(player.UserId);
				friendIds.Add(player.UserId);
			}
			else
			{
				dispatcher.Dispatch("MAX_ADD_FRIENDS_REACHED");
			}
		}

		private void ValidateAndAddBlocked(ISessionPlayer sessionPlayer, IPlayer player, List<string> blockedIds)
		{
			int maxBlocked = GetMaxBlocked(sessionPlayer);
			if (sessionPlayer.CountBlocked() < maxBlocked)
			{
				sessionPlayer.BlockPlayer(player);
				blockedIds.Add(player.UserId);
			}
			else
			{
				dispatcher.Dispatch("MAX_BLOCK_PLAYER_REACHED");
			}
		}

		/// <summary>
		/// On iOS the limit is fixed at 50000. Elsewhere premium overrides VIP, because it is
		/// checked last; for example, a user who is both gets MaxFriendsPremiumUser.
		/// </summary>
		private int GetMaxFriends(ISessionPlayer sessionPlayer)
		{
			if (PlatformInfo.IsIos())
			{
				return 50000;
			}
			int maxFriendsRegularUser = relationshipConfiguration.MaxFriendsRegularUser;
			if (sessionPlayer.IsVip())
			{
				maxFriendsRegularUser = relationshipConfiguration.MaxFriendsVipUser;
			}
			if (sessionPlayer.IsPremium())
			{
				maxFriendsRegularUser = relationshipConfiguration.MaxFriendsPremiumUser;
			}
			return maxFriendsRegularUser;
		}

		/// <summary>
		/// Same tier order as GetMaxFriends (premium wins over VIP), but with no platform
		/// exception.
		/// </summary>
		private int GetMaxBlocked(ISessionPlayer sessionPlayer)
		{
			int maxBlockedRegularUser = relationshipConfiguration.MaxBlockedRegularUser;
			if (sessionPlayer.IsVip())
			{
				maxBlockedRegularUser = relationshipConfiguration.MaxBlockedVipUser;
			}
			if (sessionPlayer.IsPremium())
			{
				maxBlockedRegularUser = relationshipConfiguration.MaxBlockedPremiumUser;
			}
			return maxBlockedRegularUser;
		}
	}
}
