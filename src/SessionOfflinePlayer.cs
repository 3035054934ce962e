/*
 * Stands in for a player when no account data is available. The username and zone alias are the
 * literal "Offline", the user id is empty, and coins and score start at zero. Social, bonus, VIP
 * and credential members return empty or false, and every mutator does nothing, so the coin and
 * score objects created in the constructor keep their starting values. Only the avatar is supplied
 * from outside.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class SessionOfflinePlayer : ISessionPlayer
	{
        private ICoin coin;
		private IScore score;
        private IAvatar avatar;

		public SessionOfflinePlayer(IAvatar avatar)
		{
            coin = new Coin(0);
			// The score is tagged with zone "Offline" to match ZoneAlias. The slots score, by
			// contrast, is a new "slo" score built on each read.
			score = new Score("Offline", 0);
            this.avatar = avatar;
		}

		public UserRatings UserRatings
		{
			get { return new UserRatings(); }
		}

		public SessionToken SessionToken
		{
			get { return new SessionToken(string.Empty); }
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
			// A new empty list is built on each read, so blocked ids never persist.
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
			get{ return "Offline"; }
		}

		public string UserId
		{
			get{ return String.Empty; }
		}

		public string ZoneAlias
		{
			get{ return "Offline"; }
		}

		public IDevice Device
		{
			get{ return new AndroidPhoneDevice(); }
		}

		public ICoin Coin
		{
			get{ return coin; }
		}

		public IScore Score
		{
			get{ return score; }
		}
		
		public IScore SlotsScore
		{
			get{ return new Score("slo", 0); }
		}

		public IAvatar Avatar
		{
			get{ return avatar; }
		}

		public ILocation Location
		{
			get { return new Location(CoreNS.Location.DEFAULT_COUNTRY_CODE); }
		}

        public List<RankingMedal> RankingMedals
        {
			get { return new List<RankingMedal>(); }
        }

		public ISex Sex
		{
			get{ return new UndefinedSex();}
		}

        public bool HasAnyCredentialsValidated
        {
            get { return false; }
        }

        public bool IamGuest()
        {
            // Reported as a guest, so IamAnyKindGuest is always true.
            return true;
        }

        public bool IamRegisteredGuest()
        {
            // Username is fixed to "Offline", which lacks the "G_" prefix and is 7 characters
            // long, so this always returns false.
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
            return false;
        }

        public bool IsPremium()
        {
            return false;
        }

        public bool IsIosVip()
        {
            return false;
        }

        public bool IsAnySubscriptionEnabled()
        {
			return false;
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
			// Always offline, consistent with PlayerStatus() returning the "of" code that
			// PlayerStatus.IsOffline recognizes.
			return false;
        }
		
        public void AddCoins(ICoin coin)
        { }

        public void SubstractCoins(ICoin coin)
        { }

        public bool IsMe(IPlayer player)
        {
			// Any other player whose username is also "Offline" is treated as this player.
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
			return new PlayerStatus("of");
		}

		public void UpdatePlayerStatus(IPlayerStatus playerStatus)
		{
		}

        public IBlockedPlayers CloneBlockedPlayers(){
            // Nothing is ever blocked here, so the clone is a new empty list.
            return new BlockedPlayers(new List<string>(), this.UserId);
        }

        public bool HasRateOnGooglePlay()
        {
            return false;
        }

        public bool HasRateOnIos()
        {
            return false;
        }

        public bool Equals( IPlayer _player )
        {
            if( _player == null ) {
                return false;
            }

            // Equality uses the fixed username, so two offline players are always equal.
            return this.Username == _player.Username;
        }
	}
}
