/*
 * Collects players by finishing place in four lists, which start empty with the status "finished".
 * Callers add players to a place, and the lists are returned directly, so callers can also change
 * them. IsDraw and HasPlayerWon are both worked out from the lists.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public class MatchResult : IMatchResult
	{

		public const string FINISHED_STATUS = "finished";
		public const string DRAW_STATUS = "draw";

		private string status;
		private List<IGamePlayer> firstPositionPlayers;
		private List<IGamePlayer> secondPositionPlayers;
		private List<IGamePlayer> thirdPositionPlayers;
		private List<IGamePlayer> fourthPositionPlayers;
		private string matchStatus;

        public MatchResult ()
		{
			status = FINISHED_STATUS;

			firstPositionPlayers = new List<IGamePlayer>();
			secondPositionPlayers = new List<IGamePlayer>();
			thirdPositionPlayers = new List<IGamePlayer>();
			fourthPositionPlayers = new List<IGamePlayer>();
		}

		public string Status
		{
			get
			{
				return status;
			}
		}

		public List<IGamePlayer> FirstPositionPlayers
		{
			get
			{
				return firstPositionPlayers;
			}
		}

		public List<IGamePlayer> SecondPositionPlayers
		{
			get
			{
				return secondPositionPlayers;
			}
		}

		public List<IGamePlayer> ThirdPositionPlayers
		{
			get
			{
				return thirdPositionPlayers;
			}
		}

		public List<IGamePlayer> FourthPositionPlayers
		{
			get
			{
				return fourthPositionPlayers;
			}
		}

		public void AddFirstPosition(IGamePlayer player)
		{
			firstPositionPlayers.Add(player);
		}

		public void AddSecondPosition(IGamePlayer player)
		{
			secondPositionPlayers.Add(player);
		}

		public void AddThirdPosition(IGamePlayer player)
		{
			thirdPositionPlayers.Add(player);
		}

		public void AddFourthPosition(IGamePlayer player)
		{
			fourthPositionPlayers.Add(player);
		}

		/// <summary>
		/// A result counts as a draw when nobody is outside first place. An empty result, with no
		/// players at all, also counts as a draw.
		/// </summary>
		public bool IsDraw()
		{
			bool isDraw = SecondPositionPlayers.Count == 0 && ThirdPositionPlayers.Count == 0 && 
				0 == FourthPositionPlayers.Count;
			
			return isDraw;
		}

		/// <summary>
		/// Players are compared by Username, not by reference. A different player object with a
		/// winner's username therefore counts as having won.
		/// </summary>
		public bool HasPlayerWon(IPlayer player)
		{
			foreach(var winner in FirstPositionPlayers)
			{
				if(winner.Username.Equals(player.Username))
				{
					return true;
				}
			}

			return false;
		}
	}
}
