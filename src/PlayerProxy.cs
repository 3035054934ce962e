/*
 * Exposes a PlayerDto through the player interfaces. Each get builds a small value object (Coin,
 * Score, Location, PlayerStatus, AvatarProxy) from the DTO's fields, and each set writes values
 * back into the same DTO. Nothing is cached apart from a lazily created device factory, a
 * serializer and the app zone alias, so every getter reflects the DTO's current contents. A caller
 * that changes a returned value must assign it back through the setter for the change to persist.
 * Score entries live in the DTO's scores list keyed by zone alias, and the setters add a missing
 * entry on first write.
 */
using System;
using System.Collections.Generic;
namespace CoreNS
{
	public class PlayerProxy : IPlayerProxy
	{
		private PlayerDto playerDto;
		private IDeviceFactory deviceFactory;
		private ISerializer serializer;

		private string currentZoneAlias;

		public PlayerProxy(PlayerDto playerDto)
		{
			this.playerDto = playerDto;
		}

		public string UserId
		{
			get { return playerDto.userId; }
			set { playerDto.userId = value; }
		}

		public string Username
		{
			get { return playerDto.username; }
			set { playerDto.username = value; }
		}

		public string ZoneAlias
		{
			get { return playerDto.zoneAlias; }
			set { playerDto.zoneAlias = value; }
		}

		public IDevice Device 
		{
			get
			{
				if (deviceFactory == null)
				{
					deviceFactory = new DeviceFactory();
				}
		        // A new device object is built from the stored type on every read. The setter
		        // keeps only value.Type, so nothing else about an assigned device survives.
		        return deviceFactory.createFromType(playerDto.device.type);
			}
			set
			{
				playerDto.device.type = value.Type;
			}
		}

		public ICoin Coin
		{
			get
			{
				return new Coin(playerDto.coin.amount);
			}
			set
			{
				playerDto.coin.amount = value.Amount;
			}
		}

		/// <summary>
		/// The zone alias comes from ZoneConfiguration, is read once and then cached. Score looks
		/// up its entry by this value, not by the DTO's own zoneAlias.
		/// </summary>
		private string CurrentZoneAlias
		{
			get 
			{
				if (currentZoneAlias == null)
				{
					currentZoneAlias = new ZoneConfiguration().AppZone;
				}
				return currentZoneAlias; 
			}
		}

		public IScore Score
		{
			get
			{
				ScoreDto scoreDto = playerDto.scores.Find(
			   		delegate (ScoreDto score)
			   		{
						return score.zoneAlias.Equals(CurrentZoneAlias);
			   		}
				);	
				// Without a matching entry, a blank ScoreDto is used only to build the returned
				// value and is not added to the list, so reading never changes the DTO.
				if (scoreDto == null)
				{
					scoreDto = new ScoreDto();
				}
				return new Score(scoreDto.zoneAlias, scoreDto.amount);
			}
			set
			{
				ScoreDto scoreDto = playerDto.scores.Find(
			   		delegate (ScoreDto score)
			   		{
						return score.zoneAlias.Equals(CurrentZoneAlias);
			   		}
				);	
				// The first write for the current zone appends a new entry tagged with that zone,
				// so later reads find it.
				if (scoreDto == null)
				{
					scoreDto = new ScoreDto();
					scoreDto.zoneAlias = CurrentZoneAlias;
					playerDto.scores.Add(scoreDto);
				}
				scoreDto.amount = value.Amount;
			}
		}

		public IScore SlotsScore
		{
			get
			{
				ScoreDto slotsScoreDto = playerDto.scores.Find(
			   		delegate (ScoreDto score)
			   		{
						return score.zoneAlias.Equals("slo");
			   		}
				);
				if (slotsScoreDto == null)
				{
					slotsScoreDto = new ScoreDto();
					slotsScoreDto.zoneAlias = "slo";
				}

				return new Score("slo", slotsScoreDto.amount);
			}
			set
			{
				ScoreDto scoreDto = playerDto.scores.Find(
			   		delegate (ScoreDto score)
			   		{
						return score.zoneAlias.Equals("slo");
			   		}
				);	
				if (scoreDto == null)
				{
					scoreDto = new ScoreDto();
					scoreDto.zoneAlias = "slo";
					playerDto.scores.Add(scoreDto);
				}
				scoreDto.amount = value.Amount;
			}
		}

		public VipStatus VipStatus
		{
			get 
			{
		        VipStatus vipStatus = new VipStatus (playerDto.vipStatus.vipEnable, playerDto.vipStatus.premiumEnable);

				// The subscription string takes precedence: when it equals "ios_vip", the
				// flag-based status is discarded. The setter writes only the two flags and leaves
				// the subscription field unchanged.
				if (playerDto.vipStatus.iosSubscription == "ios_vip") {
					vipStatus = new VipStatus ("ios_vip");
		    	}

		    	return vipStatus;
			}
			set 
			{
		    	playerDto.vipStatus.vipEnable = value.IsEnable();
		    	playerDto.vipStatus.premiumEnable = value.IsPremiumEnable();
		    }
		}

		public IAvatar Avatar
		{
			get
			{
				return new AvatarProxy(playerDto.avatar);
			}
			set
			{
				if (serializer == null)
				{
					serializer = new Serializer();
				}
				// Only IAvatarProxy values are accepted, because the stored data comes from their
				// AvatarDto. Any other IAvatar implementation raises an exception.
				if (!(value is IAvatarProxy))
				{
					throw new Exception("[PlayerProxy] Trying to set avatar with no IAvatarProxy object");
				}
				IAvatarProxy avatarProxy = (IAvatarProxy) value;
				string serialized = serializer.Serialize(avatarProxy.AvatarDto);
				// The DTO receives the result of a serialize/deserialize round trip of the proxy's
				// AvatarDto, not the proxy's own object reference.
				playerDto.avatar = serializer.Deserialize<AvatarDto>(serialized);
			}
		}

		public ILocation Location
		{
			get
			{
				return new Location(playerDto.location.countryCode);
			}
			set
			{
				playerDto.location.countryCode = value.CountryCode;
			}
		}

		public IPlayerStatus PlayerStatus
		{
			get
			{
				return new PlayerStatus(playerDto.playerStatus.status);
			}
			set
			{
				playerDto.playerStatus = new PlayerStatusDto(value.Status);
			}
		}

	    public List<RankingMedal> RankingMedals
	    {
			get
			{
				// Returns the DTO's list itself, so changes made by callers go straight into the
				// DTO.
				return playerDto.rankingMedals;
			}
	    }

		public ISex Sex
		{
			get
			{
				// Only the exact strings "man" and "woman" map to a sex. Any other value,
				// including a different letter case, yields UndefinedSex.
				if(playerDto.sex.sex == "man"){
					return new Man();
				}
				else if(playerDto.sex.sex == "woman"){
					return new Woman();
				}
				else {
					return new UndefinedSex();
				}
			}
		}
	}
}
