/*
 * Represents a guest session player built from a GuestPlayerDto. Only the username and zone alias
 * come from the DTO; coins, score and slots score start at zero, and the avatar is the one passed
 * in. Most other members return fixed empty or false values, and every mutator does nothing. As a
 * result, coin, score and status changes are silently dropped, and the starting objects are
 * returned unchanged for the life of the instance. Identity checks rely solely on the username.
 */
using System.Collections.Generic;
using System;

namespace CoreNS
{
    public class SessionGuestPlayer : ISessionPlayer
    {
        private ICoin coin;

		private IScore score;
		private Score slotsScore;
        private IAvatar avatar;
        private GuestPlayerDto guestPlayerDto;

		public SessionGuestPlayer(GuestPlayerDto guestPlayerDto, IAvatar avatar)
		{
            this.guestPlayerDto = guestPlayerDto;

            // Coin, score and slots score objects are created once here, and their getters return
            // the same instances on every read.
            coin = new Coin(0);

            // The score is tagged with the guest's zone alias, while the slots score uses the
            // fixed "slo" alias, as PlayerProxy does.
            score = new Score(guestPlayerDto.zoneAlias, 0);
			slotsScore = new Score("slo", 0);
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
		public IPassword Password
		{
			get { return new Password(string.Empty); }
		}

		public IUserFriends UserFriends
		{
			// A fresh, empty friends collection keyed by the empty UserId is built on each read.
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
            get { return guestPlayerDto.username; }
        }

        public string UserId
        {
            get { return String.Empty; }
        }

        public string ZoneAlias
        {
            get { return guestPlayerDto.zoneAlias; }
        }

        public IDevice Device
        {
            // The device is always reported as an Android phone.
            get { return new AndroidPhoneDevice(); }
        }

        public ICoin Coin
        {
            get { return coin; }
        }

        public IScore Score
        {
            get { return score; }
        }

         public IScore SlotsScore
        {
            get { return slotsScore; }
        }

        public IAvatar Avatar
        {
            get { return avatar; }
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
            return true;
        }

        public bool IamAnyKindGuest()
        {
            // IamGuest always returns true here, so this is always true and IamRegisteredGuest is
            // never evaluated.
            return IamGuest() || IamRegisteredGuest();
        }

        public bool IamRegisteredGuest()
        {
            // A registered guest name is the "G_" prefix plus twelve more characters, exactly 14
            // in total. For example, "G_" followed by 12 digits matches, while "G_abc" fails the
            // length check.
            bool guestName = Username.StartsWith("G_"); // G_
            bool guestNameFormat = Username.Length == 14;
            return (guestName && guestNameFormat);
        }

        public void ChangeEmail(string email)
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

				/// <summary>
				/// Score increases are ignored, so Score keeps its starting amount of zero.
				/// </summary>
				public void IncreaseScore(long amount)
				{
				}

				public void IncreaseSlotsScore(long amount)
				{
				}

        public bool IsOnline()
        {
            return true;
        }

				public void UpdateAvatar(IAvatarProxy avatar)
				{
				}

        public void AddCoins(ICoin coin)
        {
        }

        public void SubstractCoins(ICoin coin)
        {
        }

        public bool IsMe(IPlayer player)
        {
						// Identity is decided only by equal usernames; the user id, which is empty
						// for guests, is not consulted.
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
            // Always reports the "id" status code rather than any stored state.
            return new PlayerStatus("id");
        }

				public void UpdatePlayerStatus(IPlayerStatus playerStatus)
				{
				}

				public void ChangeSessionToken(SessionToken sessionToken)
				{
				}

        public IBlockedPlayers CloneBlockedPlayers()
        {
            // The clone is a new, empty blocked list owned by the empty user id.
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
            // A null player is never equal. Otherwise, an ordinal comparison of usernames decides.
            if( _player == null ) {
                return false;
            }

            return this.Username == _player.Username;
        }
    }
}
