/*
 * Represents a fixed system account identified only by the NAME constant. Its ids, zone and
 * location are empty, its coins and scores are zero, its avatar is null, and every flag returns a
 * constant. Each property read builds a new object, and IncreaseScore does nothing.
 */
using System.Collections.Generic;
namespace CoreNS
{
    public class SystemPlayer : IPlayer
    {
        public const string NAME = "CASUAL ARENA STAFF";


        public SystemPlayer()
        {
        }

        public string Username
        {
            get { return NAME; }
        }

        public string UserId
        {
            get { return string.Empty;}
        }

        public string ZoneAlias
        {
            get { return string.Empty; }
        }

        public IDevice Device
        {
            get { return new WebGLDevice(); }
        }

        public ICoin Coin
        {
            get { return new Coin(0); }
        }

        public IScore Score
        {
            get { return new Score(string.Empty, 0); }
        }

        public IScore SlotsScore
        {
            get { return new Score(string.Empty, 0);}
        }

        public IAvatar Avatar
        {
            // Unlike the other getters, this returns null instead of a default object.
            get { return null; }
        }

        public ILocation Location
        {
            get { return new Location(string.Empty); }
        }

        public List<RankingMedal> RankingMedals
        {
            get { return new List<RankingMedal>(); }
        }

        public ISex Sex
        {
            get{ return new UndefinedSex();}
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

        public void IncreaseScore(long amount)
        { }

        public bool IsOnline()
        {
            // Always true, independently of PlayerStatus(), which returns the "of" code.
            return true;
        }

		public IPlayerStatus PlayerStatus()
		{
			return new PlayerStatus("of");
		}

		public bool Equals( IPlayer _player )
        {
            if( _player == null ) {
                return false;
            }

            // Any IPlayer whose Username equals NAME is treated as equal to this one.
            return this.Username == _player.Username;
        }
    }
}
