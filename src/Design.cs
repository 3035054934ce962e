/*
 * Non-stockable product that pairs a name with the game zones it applies to; the cost and VIP flag
 * are stored in inherited fields.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class Design : AbstractNotStockableProduct, IDesign
	{
		private string name;
		private List<IGameZone> games;
		
		public Design(string name) : this(name, false, 0, new IGameZone[0])
		{
		}

		public Design(string name, bool isVipProduct, int cost, IGameZone[] games)
		{
			this.isVipProduct = isVipProduct;
			this.cost = cost;
			this.name = name;
			// Copies the array into a new list, so later changes to the caller's array do not
			// reach Games.
			this.games = new List<IGameZone>(games);
		}

		public string Name 
		{
			get 
			{
				return name;
			}
		}

		public List<IGameZone> Games 
		{
			get 
			{
				return games;
			}
		}
	}
}
