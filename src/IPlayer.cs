/*
 * Describes a player's identity (username, user id, zone alias), device, coins, regular and slots
 * scores, avatar, location and ranking medals. It also checks VIP, premium, iOS VIP and
 * subscription status and whether the player is online. IncreaseScore is the only member that
 * changes state, and Equals compares against another IPlayer.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface IPlayer
	{
		string Username { get; }
		string UserId { get; }
		string ZoneAlias { get; }
		IDevice Device { get; }
		ICoin Coin { get; }
		IScore Score { get; }
		IScore SlotsScore { get; }
		IAvatar Avatar { get; }
		ILocation Location { get; }
		List<RankingMedal> RankingMedals { get; }
		bool IsVip ();
		bool IsPremium();
		bool IsIosVip ();
		bool IsAnySubscriptionEnabled();
		void IncreaseScore (long amount);
		bool IsOnline ();
		IPlayerStatus PlayerStatus();
		bool Equals(IPlayer _player);
	}
}
