/*
 * Represents a participant in a game by wrapping a bound IPlayerProxy and adding a local user
 * type, a primary design and a secondary design. All profile data, score, VIP and online status
 * are read through the proxy, so BindPlayer must be called before any of those members are used;
 * only the type flags and designs live here. GamePlayerFactory creates these objects, binds a
 * proxy, sets the type and attaches the active designs. Equality is decided by username alone.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class GamePlayer : IGamePlayer, IPlayerBinder, IPlayer
	{
		public const string HUMAN = "human";
		public const string CPU = "cpu";
		public const string ONLINE = "online";
		public const string DISCONNECT = "disconnect";
		public const string REPLAY = "replay";
		public const string NPC = "cpn";

		private IPlayerProxy player;

		/// <summary>
		/// Holds one of the string constants above; the constructor starts it at HUMAN, and each
		/// SetAs method overwrites it, so exactly one Is check is true at a time.
		/// </summary>
		private string userType;
		private IDesign design;
		private IDesign secondaryDesign;

		public GamePlayer()
		{
			userType = HUMAN;
		}

		/// <summary>
		/// Stays null until UpdateDesign is called with a non-null design.
		/// </summary>
		public IDesign Design {
			get{ return design; }
		}

		public IDesign SecondaryDesign {
			get { return secondaryDesign; }
		}

		public string Username {
			// Like every proxy-backed member below, this throws NullReferenceException if
			// BindPlayer has not been called yet.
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

		public bool IsHuman ()
		{
			return userType == HUMAN;
		}

		public bool IsCpu ()
		{
			return userType == CPU;
		}

		public bool IsOnlineUser ()
		{
			return userType == ONLINE;
		}

		public bool IsDisconnectedUser ()
		{
			return userType == DISCONNECT;
		}

		public bool IsReplayUser ()
		{
			return userType == REPLAY;
		}

		public bool IsNpc ()
		{
			return userType == NPC;
		}

		public void SetAsHuman ()
		{
			userType = HUMAN;
		}

		public void SetAsNpc ()
		{
			userType = NPC;
		}

		public void SetAsCpu ()
		{
			userType = CPU;
		}

		public void SetAsOnlineUser ()
		{
			userType = ONLINE;
		}

		public void SetAsDisconnectedUser ()
		{
			userType = DISCONNECT;
		}

		public void SetAsReplayUser ()
		{
			userType = REPLAY;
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
		/// Score is replaced by the value IncreaseScore returns rather than changed in place, so
		/// the new score is seen only through the proxy's Score property.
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
		/// A null argument is ignored, so the current design is kept rather than cleared.
		/// </summary>
		public void UpdateDesign (IDesign design)
		{
			if (design == null) {
				return;
			}

			this.design = design;
		}

		public void UpdateSecondaryDesign (IDesign secondaryDesign)
		{
			if (secondaryDesign == null) {
				return;
			}

			this.secondaryDesign = secondaryDesign;
		}

		/// <summary>
		/// Replaces any earlier proxy, so every delegated member reads from the last proxy bound.
		/// </summary>
		public void BindPlayer (IPlayerProxy player)
		{
			this.player = player;
		}

		/// <summary>
		/// Two players are equal when their usernames match, whatever their type or designs; null
		/// is never equal.
		/// </summary>
		public bool Equals(IPlayer _player) {
			if (_player == null) {
				return false;
			}

			return Username == _player.Username;
		}

	}
}
