/*
 * Builds a fixed, in-memory catalogue of secondary designs named from SecondaryDesignType, each
 * flagged VIP or not, priced, and tied to game zones. Every entry covers pool 8-ball, pool 9-ball
 * and carambole in that order, the same set as the B_ primary designs. The constructor fills the
 * list once, using each SecondaryDesignType constant for exactly one entry, and FindDesign reads
 * it by exact name.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class SecondaryDesignConfiguration
	{
		/// <summary>
		/// Only the constructor adds to this list.
		/// </summary>
		private List<IDesign> designs = new List<IDesign>();

		public SecondaryDesignConfiguration()
		{
			// Free non-VIP default, the only entry with cost 0 that is not VIP.
			designs.Add (new Design(SecondaryDesignType.C_CLASSIC, false, 0, new GameZone[]{
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));

			// Cheapest paid entry, at 1000.
			designs.Add (new Design(SecondaryDesignType.C_BASIC, false, 1000, new GameZone[]{
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));

			designs.Add (new Design(SecondaryDesignType.C_SKULL, false, 7000, new GameZone[]{
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));

			// Seven of the 23 entries are VIP, and each of them has cost 0.
			designs.Add (new Design(SecondaryDesignType.C_FIRE, true, 0, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));

			// Paid prices climb from here through 9000, 14000, 15000, 18000, 20000, 25000, 30000,
			// 42000 and 45000.
			designs.Add (new Design(SecondaryDesignType.C_GREEN_WAND, false, 9000, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));

			designs.Add (new Design(SecondaryDesignType.C_RHOMBUS, false, 14000, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			designs.Add (new Design(SecondaryDesignType.C_POWER_CHRYSTAL, true, 0, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));

			designs.Add (new Design(SecondaryDesignType.C_CANDY_RAINBOW, false, 15000, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));

			designs.Add (new Design(SecondaryDesignType.C_DIAMOND, false, 18000, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			designs.Add (new Design(SecondaryDesignType.C_CHEETAH, true, 0, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));

			designs.Add (new Design(SecondaryDesignType.C_BLUE_LUXE, false, 20000, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			// VIP entries sit between paid ones rather than in a block of their own.
			designs.Add (new Design(SecondaryDesignType.C_STANDARD, true, 0, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			designs.Add (new Design(SecondaryDesignType.C_MOON_STAFF, false, 25000, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			designs.Add (new Design(SecondaryDesignType.C_HARLEQUIN, true, 0, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));

			designs.Add (new Design(SecondaryDesignType.C_CAMO, false, 30000, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));

			designs.Add (new Design(SecondaryDesignType.C_SAKURA_BLOOM, false, 42000, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));

			designs.Add (new Design(SecondaryDesignType.C_WHITE_WIZARD, false, 45000, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			designs.Add (new Design(SecondaryDesignType.C_WOOD_MIX, true, 0, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			// Priced at 40000, below the 45000 entry before it, so list order is not strictly by
			// cost.
			designs.Add (new Design(SecondaryDesignType.C_ELDER_WAND, false, 40000, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			designs.Add (new Design(SecondaryDesignType.C_ZEBRA, false, 50000, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			designs.Add (new Design(SecondaryDesignType.C_LASER_SWORD, false, 60000, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			designs.Add (new Design(SecondaryDesignType.C_GREEN_ENVY, true, 0, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			// Costliest entry at 75000, and the last one added.
			designs.Add (new Design(SecondaryDesignType.C_PENCIL, false, 75000, new GameZone[] {
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));

		}
		
		/// <summary>
		/// Matches the name exactly and case-sensitively, returning the first hit or null; a null
		/// designName yields null because string.Equals(null) is false. Names from DesignType are
		/// not in this list.
		/// </summary>
		public IDesign FindDesign(string designName)
		{
			return designs.Find(delegate(IDesign design) {
				return design.Name.Equals(designName);
			});
		}
	}
}
