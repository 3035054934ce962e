/*
 * Presents a stored PlayerDto as a guest session player. Profile reads (username, id, zone,
 * device, coins, scores, avatar, location, medals, sex and VIP flags) go through a PlayerProxy
 * over that DTO. Social, bonus and credential members return empty or false defaults, and every
 * mutator is a no-op, so nothing in this class writes to the DTO. The session token stays empty,
 * and the status is fixed rather than taken from the DTO.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class SessionOfflineHydratePlayer : ISessionPlayer
	{
		private IPlayerProxy player;
		private PlayerDto playerDto;
		/// <summary>
		/// Starts empty and is never reassigned, since ChangeSessionToken does nothing.
		/// </summary>
		private SessionToken sessionToken = new SessionToken(string.Empty);

		public SessionOfflineHydratePlayer(PlayerDto playerDto)
		{
			this.playerDto = playerDto;
			// The proxy and the PlayerDto property share this same DTO instance, so changes made
			// through PlayerDto appear in later proxy reads.
			this.player = new PlayerProxy(playerDto);
		}

		public UserRatings UserRatings
		{
			get { return new UserRatings(); }
		}

		public SessionToken SessionToken
		{
			get { return sessionToken; }
		}

		public IUserFriends UserFriends
		{
			get { return new UserFriends(new List<string>(), this.UserId); }
		}

		public List<string> FriendsIds
		{
			get { return new List<string>(); }
		}

		public List<string> BlockedIds
		{
			get { return new List<string>(); }
		}

		public IBlockedPlayers BlockedPlayers
		{
			// Built new with an empty list on each read, so blocked ids never persist between
			// calls.
			get { return new BlockedPlayers(new List<string>(), this.UserId); }
		}

		public string FacebookBusinessToken
		{
			get { return String.Empty; }
		}
		
		public string Email
		{
			get { return String.Empty; }		    
		}

		public int LoginBonus
		{
			get { return 0; }		    
		}

		public int VipBonus
		{
			get { return 0; }		    
		}

		public bool HasLoginBonus
		{
			get { return false;}		    
		}

		public bool HasVipBonus
		{
			get { return false; }		    
		}

		public string Username
		{
			get{ return player.Username; }
		}

		public string UserId
		{
			get{ return player.UserId; }
		}

		public string ZoneAlias
		{
			get{ return player.ZoneAlias; }
		}

		public IDevice Device
		{
			get{ return player.Device; }
		}

		public ICoin Coin
		{
			get{ return player.Coin; }
		}

		public IScore Score
		{
			get{ return player.Score; }
		}
		
		public IScore SlotsScore
		{
			get{ return player.SlotsScore; }
		}

		public IAvatar Avatar
		{
			get{ return player.Avatar; }
		}

		public ILocation Location
		{
			get{ return player.Location; }
		}

        public List<RankingMedal> RankingMedals
        {
            get { return player.RankingMedals; }
        }

		public ISex Sex
		{
			get{ return player.Sex;}
		}

		public PlayerDto PlayerDto
		{
			get { return playerDto; }
		}

        public bool HasAnyCredentialsValidated
        {
            get { return false; }
        }

        public bool IamGuest()
        {
            // Always true even though the data comes from a full PlayerDto, so IamAnyKindGuest is
            // always true as well.
            return true;
        }

        public bool IamRegisteredGuest()
        {
            // Applies the same 14-character "G_" rule as the guest player, but IamAnyKindGuest
            // never reaches it, so it only matters to callers that invoke it directly.
            bool guestName = Username.StartsWith("G_"); // G_
            bool guestNameFormat = Username.Length == 14;
            return (guestName && guestNameFormat);
        }

        public bool IamAnyKindGuest()
        {
            return IamGuest () || IamRegisteredGuest ();
        }

        public void ChangeEmail(string email)
        {
        }

				public void ChangeSessionToken(SessionToken sessionToken)
				{
				}

        public void ChangeLocation(ILocation location)
        {
        }

		public bool IsVip()
		{
			// VIP answers come from the stored DTO flags via the proxy. A stored iOS subscription
			// of "ios_vip" replaces the flag-based status.
			return player.VipStatus.IsEnable();
		}

		public bool IsPremium()
		{
			return player.VipStatus.IsPremiumEnable();
		}

		public bool IsIosVip()
		{
			return player.VipStatus.IsIosVipEnable();
		}

        public bool IsAnySubscriptionEnabled()
        {
			// Gives the same answer as IsVip.
			return player.VipStatus.IsEnable();
        }

				public void UpdateAvatar(IAvatarProxy avatar)
				{
				}

				public void IncreaseScore(long amount)
				{
				}

				public void IncreaseSlotsScore(long amount)
				{
				}

        public bool IsOnline()
        {
					// Reported offline regardless of status, while PlayerStatus() reports the "id"
					// code.
					return false;
        }
		
        public void AddCoins(ICoin coin)
        { }

        public void SubstractCoins(ICoin coin)
        { }

        public bool IsMe(IPlayer player)
        {
			return this.Username == player.Username;
        }

        public void UpdateFriends(IUserFriends userFriends)
        {
        }

        public bool IsFriend(IPlayer player)
        {
            return false;		
        }

		public bool IsFriend(string userId)
		{
            return false;
		}

        public bool IsBlocked(IPlayer player)
        {
            return false;		
        }
		
		public int CountBlocked()
		{
            return 0;		
		}

        public void BlockPlayer(IPlayer player)
        {
        }

        public void UnblockPlayer(IPlayer player)
        {
        }

		public IPlayerStatus PlayerStatus()
		{
			return new PlayerStatus("id"); // DON'T CONSIDER STORED STATUS
		}

		public void UpdatePlayerStatus(IPlayerStatus playerStatus)
		{
		}

        public bool HasRateOnGooglePlay()
        {
            return false;
        }

        public bool HasRateOnIos()
        {
            return false;
        }

        public IBlockedPlayers CloneBlockedPlayers(){
            // BlockedPlayers builds an empty list on every read, so this clone is always empty.
            // GetRange over the whole list copies its entries into a new list.
            return new BlockedPlayers(BlockedPlayers.BlockedIds.GetRange(0, BlockedPlayers.BlockedIds.Count), this.UserId);
        }

        public bool Equals( IPlayer _player )
        {
            if( _player == null ) {
                return false;
            }

            return this.Username == _player.Username;
        }


    }
}
