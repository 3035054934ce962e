/*
 * Plain data-transfer classes for player data, each with public settable properties and a
 * parameterless constructor. PlayerDto fills every property with an empty string, a new nested
 * object or an empty list, so a fresh instance has no null property of its own. The other classes
 * carry guest, login, location, status, medal, sex and VIP values.
 */
using System.Collections.Generic;

namespace CoreNS
{
    public class GuestPlayerDto
    {
        public GuestPlayerDto()
        {
        }
        public string username { get; set; }
        public string zoneAlias { get; set; }
    }

    public class LocationDto
    {
        public LocationDto()
        {
            // Starts as an empty string rather than null when no country is known.
            this.countryCode = string.Empty;
        }
        public string countryCode { get; set; }
    }

    public class PlayerDto
    {
        public PlayerDto()
        {
            this.userId = string.Empty;
            this.username = string.Empty;
            this.zoneAlias = string.Empty;
            this.device = new DeviceDto();
            this.coin = new CoinDto();
            this.vipStatus = new VipStatusDto();
            this.scores = new List<ScoreDto>();
            this.avatar = new AvatarDto();
            this.location = new LocationDto();
            // Takes PlayerStatusDto's parameterless default, whose status is of.
            this.playerStatus = new PlayerStatusDto();
            this.rankingMedals = new List<RankingMedal>();
            // Sex defaults to the literal undefined rather than null.
            this.sex = new SexDto("undefined");
        }
        public string userId { get; set; }
        public string username { get; set; }
        public string zoneAlias { get; set; }
        public DeviceDto device { get; set; }
        public CoinDto coin { get; set; }
        public VipStatusDto vipStatus { get; set; }
        public List<ScoreDto> scores { get; set; }
        public AvatarDto avatar { get; set; }
        public LocationDto location { get; set; }
        public PlayerStatusDto playerStatus { get; set; }
        public List<RankingMedal> rankingMedals { get; set; }
        public SexDto sex { get; set; }
    }

    public class PlayerLoginDto
    {
        public PlayerLoginDto()
        {
        }

        /// <summary>
        /// Stores the given values without checks; the parameterless constructor leaves both null.
        /// </summary>
        public PlayerLoginDto(string username, string sessionToken)
        {
            this.username = username;
            this.sessionToken = sessionToken;
        }

        public string username { get; set; }
        public string sessionToken { get; set; }
    }

    public class PlayerStatusDto
    {
        public PlayerStatusDto()
        {
            // The default status string is of, while the other constructor keeps whatever value it
            // is given.
            this.status = "of";
        }

        public PlayerStatusDto(string status)
        {
            this.status = status;
        }
        public string status { get; set; }
    }

    public class RankingMedal
    {
        public RankingMedal()
        {
        }
        public string game { get; set; }
        public int year { get; set; }
        public string month { get; set; }
        public string medal { get; set; }

        public override string ToString()
        {
            // Lists all four fields by name, and a null string shows up as empty.
            return string.Format("[RankingMedal: game={0}, year={1}, month={2}, medal={3}]", game, year, month, medal);
        }
    }

    public class SexDto
    {
        public SexDto()
        {
        }
        public SexDto(string sex)
        {
            this.sex = sex;
        }
        public string sex { get; set; }
    }

    public class VipStatusDto
    {
        public VipStatusDto()
        {
            // Both flags start off, and iosSubscription holds the literal none until it is set.
            this.vipEnable = false;
            this.premiumEnable = false;
            this.iosSubscription = "none";
        }
        public bool vipEnable { get; set; }
        public bool premiumEnable { get; set; }
        public string iosSubscription { get; set; }
    }
}
