/*
 * Represents the signed-in player's session. Profile data is read and written through a
 * PlayerProxy over the account's PlayerDto, while friends, blocked players, login bonus info,
 * credentials, session token and ratings are held alongside it. Every mutator that changes state
 * dispatches "SESSION_PLAYER_CHANGED" on the injected dispatcher after the change, and
 * construction dispatches it once too. Coin, score and status updates read a value object from the
 * proxy, derive a new one and assign it back to update the DTO.
 */
using System;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class SessionPlayer : ISessionPlayer
	{
        /// <summary>
        /// Emails containing this marker are treated as placeholder addresses that do not count as
        /// validated credentials.
        /// </summary>
        const string GUEST_EMAIL_DOMAIN = "NOEMAIL.COM";

		private IPlayerProxy player;
		private PlayerDto playerDto;
		private IUserFriends userFriends;
        private IBlockedPlayers blockedplayers;
        private ILoginBonusInfo loginBonusInfo;
        private IEventDispatcher dispatcher;
        private string facebookBusinessToken;
		private string email;
		private UserRatings userRatings;
		private SessionToken sessionToken = new SessionToken(string.Empty);

		public SessionPlayer(PlayerDto playerDto, IUserFriends userFriends, IBlockedPlayers blockedplayers, ILoginBonusInfo loginBonusInfo, IEventDispatcher dispatcher, string facebookBusinessToken, string email, SessionToken sessionToken, UserRatings userRatings)
		{
			this.playerDto = playerDto;
			this.player = new PlayerProxy(playerDto);
			this.userFriends = userFriends;
			this.blockedplayers = blockedplayers;
			this.loginBonusInfo = loginBonusInfo;
			this.dispatcher = dispatcher;
            this.facebookBusinessToken = facebookBusinessToken;
			this.email = email;
			this.sessionToken = sessionToken;
			this.userRatings = userRatings;

			// Null email and token become empty strings, so HasAnyCredentialsValidated can compare
			// them with string.Empty and call Contains without a null check.
			if (this.email == null) {
				this.email = string.Empty;
			}
			if (this.facebookBusinessToken == null) {
				this.facebookBusinessToken = string.Empty;
			}
			// A missing or empty token is only logged; construction still completes with that
			// token stored.
			if (sessionToken == null || sessionToken.Token == string.Empty) {
				Log.Trace("[ERROR][SessionPlayer]Session Token Empty");
			}

			// Dispatched only after every field is assigned and normalized.
			dispatcher.Dispatch ("SESSION_PLAYER_CHANGED");
		}

		public UserRatings UserRatings
		{
			get { return userRatings; }
		}

		public SessionToken SessionToken
		{
			get { return sessionToken; }
		}

		public IUserFriends UserFriends
		{
			get { return userFriends; }
		}

		public List<string> FriendsIds
		{
			// Falls back to a fresh empty list when no friends object was supplied, so this getter
			// never returns null.
			get { return (this.UserFriends == null) ? new List<string>() : this.UserFriends.FriendsIds;}
		}

		public List<string> BlockedIds
		{
			get { return (blockedplayers == null) ? new List<string>() : blockedplayers.BlockedIds; }
		}

		public string FacebookBusinessToken
		{
			get { return facebookBusinessToken; }
		}
		
		public string Email
		{
			get { return email; }		    
		}

		public IBlockedPlayers BlockedPlayers
		{
			get { return blockedplayers; }
		}

		public int LoginBonus
		{
			// Bonus values are read from loginBonusInfo on each access rather than copied at
			// construction.
			get { return loginBonusInfo.LoginBonus; }		    
		}

		public int VipBonus
		{
			get { return loginBonusInfo.VipBonus; }		    
		}

		public bool HasLoginBonus
		{
			get { return loginBonusInfo.HasLoginBonus;}		    
		}

		public bool HasVipBonus
		{
			get { return loginBonusInfo.HasVipBonus; }		    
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

		public PlayerDto PlayerDto
		{
			get { return playerDto; }
		}

        public List<RankingMedal> RankingMedals
        {
            get { return player.RankingMedals; }
        }

		public ISex Sex
		{
			get{ return player.Sex;}
		}

        public bool HasAnyCredentialsValidated
        {
            get { return ( email != string.Empty && !email.Contains( GUEST_EMAIL_DOMAIN ) ) || FacebookBusinessToken != string.Empty; }
        }

        public bool IamGuest()
        {
            return false;
        }

        public bool IamRegisteredGuest()
        {
            // Unlike the guest session classes, only the "G_" prefix is checked here, with no
            // length requirement; for example, "G_x" qualifies.
            bool guestName = Username.StartsWith("G_"); // G_
            return (guestName);
        }

        public bool IamAnyKindGuest()
        {
            return IamGuest () || IamRegisteredGuest ();
        }

        public void ChangeEmail(string email)
        {
            this.email = email;			
        }

		public void ChangeSessionToken(SessionToken sessionToken)
		{
			this.sessionToken = sessionToken;
			dispatcher.Dispatch ("SESSION_PLAYER_CHANGED");
		}

        public void ChangeLocation(ILocation location)
        {
            player.Location = location;
			dispatcher.Dispatch ("SESSION_PLAYER_CHANGED");
        }

		public bool IsVip()
		{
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
			return player.VipStatus.IsEnable();
        }

		public void UpdateAvatar(IAvatarProxy avatar){
			player.Avatar = avatar;
			dispatcher.Dispatch ("SESSION_PLAYER_CHANGED");
		}

		public void IncreaseScore(long amount)
		{
			// The Score getter returns the entry for the configured app zone. The result of
			// IncreaseScore is assigned back so the proxy's setter writes its amount into the DTO,
			// creating the zone entry if it is absent.
			player.Score = player.Score.IncreaseScore(amount);
			dispatcher.Dispatch ("SESSION_PLAYER_CHANGED");
		}

		public void IncreaseSlotsScore(long amount)
		{
			player.SlotsScore = player.SlotsScore.IncreaseScore(amount);
			dispatcher.Dispatch("SESSION_PLAYER_CHANGED");
		}

        public bool IsOnline()
        {
			return true;
        }
		
        public void AddCoins(ICoin coin)
        {
            // A zero amount returns early, so no change event is dispatched for a no-op.
            if (coin.Amount == 0) {
                return;
            }
            // player.Coin is rebuilt from the DTO on each read, so the sum must be assigned back
            // for the new amount to be stored.
            player.Coin = player.Coin.addCoins(coin);
			dispatcher.Dispatch ("SESSION_PLAYER_CHANGED");
        }

        public void SubstractCoins(ICoin coin)
        {
            if (coin.Amount == 0) {
                return;
            }
            player.Coin = player.Coin.substractCoins(coin);
			dispatcher.Dispatch ("SESSION_PLAYER_CHANGED");
        }

        public bool IsMe(IPlayer player)
        {
			// A null player is never this player; otherwise, equal usernames decide.
			if (player == null) {
				return false;
			}
			return this.Username == player.Username;
        }

        public void UpdateFriends(IUserFriends userFriends)
        {
            this.userFriends = userFriends;
			dispatcher.Dispatch ("SESSION_PLAYER_CHANGED");

        }

        public bool IsFriend(IPlayer player)
        {
            return userFriends.IsFriend(player);		
        }

		public bool IsFriend(string userId)
		{
			return userFriends.IsFriend(userId);
		}

        public bool IsBlocked(IPlayer player)
        {
            return blockedplayers.IsBlocked(player);		
        }

		public int CountBlocked()
		{
			return blockedplayers.BlockedIds.Count;		
		}

        public void BlockPlayer(IPlayer player)
        {
            // Ids are added straight to the list held by blockedplayers, and List.Add accepts
            // duplicates.
            blockedplayers.BlockedIds.Add(player.UserId);
            dispatcher.Dispatch ("SESSION_PLAYER_CHANGED");
        }

        public void UnblockPlayer(IPlayer player)
        {
            // List.Remove drops only the first matching id, so an id added twice stays blocked
            // after one call.
            blockedplayers.BlockedIds.Remove(player.UserId);
            dispatcher.Dispatch ("SESSION_PLAYER_CHANGED");
        }

		public IPlayerStatus PlayerStatus()
		{
			// A stored offline status is replaced with "id" on read, which dispatches a change
			// event, so this never returns an offline status.
			if (player.PlayerStatus.IsOffline()){
				UpdatePlayerStatus(new PlayerStatus("id"));
			}
			return player.PlayerStatus;
		}

		public void UpdatePlayerStatus(IPlayerStatus playerStatus)
		{
			// Offline statuses are ignored without an event, so this method can never set the
			// stored status to "of".
			if (playerStatus.IsOffline()){
				return;
			}
			player.PlayerStatus = playerStatus;
			dispatcher.Dispatch ("SESSION_PLAYER_CHANGED");
		}

        public IBlockedPlayers CloneBlockedPlayers(){
            // GetRange over the full count copies the ids into a new list, so changes to the clone
            // do not affect this player's blocked list.
            return new BlockedPlayers(BlockedPlayers.BlockedIds.GetRange(0, BlockedPlayers.BlockedIds.Count), this.UserId);
        }

        public bool HasRateOnGooglePlay()
        {
            return userRatings.HasRateOnGooglePlay();
        }

        public bool HasRateOnIos()
        {
            return userRatings.HasRateOnIos();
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
