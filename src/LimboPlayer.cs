/*
 * IPlayer that carries only an avatar. Every other member returns a fixed empty, false, zero or
 * default value. Most getters build a new object on each call, so two reads of Device, Coin,
 * Score, Location or RankingMedals are distinct instances.
 */
using UnityEngine;
using CoreNS;
using System.Collections.Generic;

namespace CoreNS {
public class LimboPlayer : IPlayer
{
    private IAvatar avatar;

    public LimboPlayer(IAvatar avatar)
    {
        this.avatar = avatar;
    }
	
    public string UserId
    {
        // UserId, Username and ZoneAlias are always string.Empty, which is what Equals compares
        // on.
        get { return string.Empty; }
    }

    public string Username
    {
        get { return string.Empty; }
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
        get { return new Score(string.Empty, -1); }
    }
    public IScore SlotsScore
    {
        get { return new Score("slo", -1); }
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
    /// The amount is discarded: Score and SlotsScore keep returning freshly built fixed values.
    /// </summary>
    public void IncreaseScore(long amount)
    {
    }

    public bool IsOnline()
    {
        return true;
    }

    /// <summary>
    /// The only mutator. Avatar returns whatever was last passed here or to the constructor, null
    /// included.
    /// </summary>
    public void ChangeAvatar(IAvatar avatar)
    {
        this.avatar = avatar;
    }
    
    public IPlayerStatus PlayerStatus()
    {
        return new PlayerStatus("id");
    }
    
    /// <summary>
    /// Matches on Username only. Because this class's Username is always empty, any two
    /// LimboPlayers are equal, and so is any IPlayer whose Username is empty; null gives false.
    /// </summary>
    public bool Equals(IPlayer _player)
    {
        if (_player == null)
        {
            return false;
        }
        return (this.Username == _player.Username);
    }
}
}
