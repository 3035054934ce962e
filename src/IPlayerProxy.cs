/*
 * Exposes the player's data as settable properties: identity, device, coins, scores, VIP status,
 * avatar, location and status. Ranking medals and sex are read-only. Unlike IPlayer, it exposes a
 * VipStatus value rather than VIP query methods.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface IPlayerProxy
	{
		string Username { get; set;}
		string UserId { get; set;}
		string ZoneAlias { get; set; }
		IDevice Device { get; set;}
		ICoin Coin { get; set;}
		IScore Score { get; set;}
		IScore SlotsScore { get; set; }
		VipStatus VipStatus { get; set;}
		IAvatar Avatar { get; set;}
		ILocation Location { get; set;}
		IPlayerStatus PlayerStatus { get; set;}
		List<RankingMedal> RankingMedals { get; }
		ISex Sex { get; }
	}
}
