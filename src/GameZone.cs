/*
 * Wraps a zone name and tells which game it is by an exact, case-sensitive comparison with
 * literals equal to the GameTypes aliases. Every Is check calls Equals on the stored name, so the
 * name must not be null.
 */
using System;
using UnityEngine;
namespace CoreNS
{
	public class GameZone : IGameZone
	{
		private string name;
		
		public GameZone(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get
			{
				return name;
			}
		}
		
		public bool Is8Ball()
		{
			return name.Equals("ba8");
		}

		public bool Is9Ball()
		{
			return name.Equals("ba9");
		}

		public bool IsCarambole()
		{
			return name.Equals("car");
		}

		public bool IsChess()
		{
			return name.Equals("css");
		}

		public bool IsConnect4()
		{
			return name.Equals("co4");
		}

		public bool IsParchis()
		{
			return name.Equals("par");
		}

		public bool IsDominoes()
		{
			return name.Equals("dom");
		}

		public bool IsCheckers()
		{
			return name.Equals("che");
		}

		public bool IsBrisca()
		{
			return name.Equals("bri");
		}

		public bool IsTute()
		{
			return name.Equals("tut");
		}

	}
}
