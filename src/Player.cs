/*
 * Read-only player view built from a PlayerDto, which it wraps in its own PlayerProxy and
 * delegates every member to. Unlike GamePlayer, it has no user type or designs. Because the
 * constructor always creates the proxy, the members can be used right after construction.
 * Instances are made by PlayerFactory, which sanitizes the avatar after construction.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class Player : IPlayer
	{
		private IPlayerProxy player;

		public Player(PlayerDto playerDto)
		{
			this.player = new PlayerProxy (playerDto);
		}

		public string Username {
			get { return player.Username; }
		}

		public string UserId {
			get { return player.UserId; }
		}

		public string ZoneAlias {
			get { return player.ZoneAlias; }
		}

		public IDevice Device {
			get { return player.Device; }
		}

		public ICoin Coin {
			get { return player.Coin; }
		}

		public IScore Score {
			get { return player.Score; }
		}

		public IScore SlotsScore {
			get { return player.SlotsScore; }
		}

		public IAvatar Avatar {
			get { return player.Avatar; }
		}

		public ILocation Location {
			get { return player.Location; }
		}

		public List<RankingMedal> RankingMedals {
			get { return player.RankingMedals; }
		}

		public bool IsVip ()
		{
			return player.VipStatus.IsEnable();
		}

		public bool IsPremium ()
		{
			return player.VipStatus.IsPremiumEnable();
		}

		public bool IsIosVip () {
			return player.VipStatus.IsIosVipEnable ();
		}

		public bool IsAnySubscriptionEnabled () {
			return player.VipStatus.IsEnable ();
		}

		/// <summary>
		/// Stores the new score object returned by IncreaseScore back on the proxy.
		/// </summary>
		public void IncreaseScore (long amount)
		{
			player.Score = player.Score.IncreaseScore (amount);
		}

		public bool IsOnline () {
			return player.PlayerStatus.IsOnline();
		}

		public IPlayerStatus PlayerStatus() {
			return player.PlayerStatus;
		}

		/// <summary>
		/// Equality is decided by username alone; null is never equal.
		/// </summary>
		public bool Equals(IPlayer _player) {
			if (_player == null) {
				return false;
			}

			return Username == _player.Username;
		}
	}
}
