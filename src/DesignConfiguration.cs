/*
 * Builds a fixed, in-memory catalogue of primary designs, each with a DesignType name, a VIP flag,
 * a cost and the game zones it applies to. The constructor fills the list once in a fixed order,
 * and FindDesign is the only read path, matching by exact name. Entries fall into three groups:
 * board-game designs covering parchis, checkers, connect 4, dominoes and chess; billiard designs
 * prefixed B_ covering both pool variants and carambole; and card designs prefixed C_ covering
 * only brisca. Every VIP entry here has cost 0.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class DesignConfiguration
	{
		/// <summary>
		/// Typed as IDesign so FindDesign can hand entries back without casts; only the constructor
		/// adds to it.
		/// </summary>
		private List<IDesign> designs = new List<IDesign>();

		/// <summary>
		/// Each Design call passes the name, VIP flag, cost and then the game zones, and that array
		/// is copied into the design's own list.
		/// </summary>
		public DesignConfiguration()
		{
			// Free non-VIP default look, available in all five board games.
			designs.Add (new Design(DesignType.CLASSIC, false, 0, new GameZone[]{
				new GameZone(GameTypes.PARCHIS),
				new GameZone(GameTypes.CHECKERS),
				new GameZone(GameTypes.CONNECT_4),
				new GameZone(GameTypes.DOMINOES),
				new GameZone(GameTypes.CHESS)
			}));

			// VIP designs carry cost 0; this one leaves out dominoes.
			designs.Add (new Design(DesignType.NEON, true, 0, new GameZone[]{
				new GameZone(GameTypes.PARCHIS),
				new GameZone(GameTypes.CHECKERS),
				new GameZone(GameTypes.CONNECT_4),
				new GameZone(GameTypes.CHESS)
			}));

			// Lists dominoes before connect 4; zone order is kept as given because Design copies
			// the array in order.
			designs.Add (new Design(DesignType.STONE, false, 5000, new GameZone[]{
				new GameZone(GameTypes.PARCHIS),
				new GameZone(GameTypes.CHECKERS),
				new GameZone(GameTypes.DOMINOES),
				new GameZone(GameTypes.CONNECT_4),
				new GameZone(GameTypes.CHESS)
			}));

			designs.Add (new Design(DesignType.CANDY, false, 10000, new GameZone[] {
				new GameZone(GameTypes.PARCHIS),
				new GameZone(GameTypes.CHECKERS),
				new GameZone(GameTypes.CONNECT_4),
				new GameZone(GameTypes.DOMINOES),
				new GameZone(GameTypes.CHESS)
			}));

			// VIP design limited to parchis, checkers and dominoes.
			designs.Add (new Design(DesignType.JAPANESE, true, 0, new GameZone[] {
				new GameZone(GameTypes.PARCHIS),
				new GameZone(GameTypes.CHECKERS),
				new GameZone(GameTypes.DOMINOES)
			}));

			// Paid design at 12000 covering all five board games.
			designs.Add (new Design(DesignType.ELVISH, false, 12000, new GameZone[] {
				new GameZone(GameTypes.PARCHIS),
				new GameZone(GameTypes.CHECKERS),
				new GameZone(GameTypes.DOMINOES),
				new GameZone(GameTypes.CONNECT_4),
				new GameZone(GameTypes.CHESS)
			}));

			designs.Add (new Design(DesignType.WOOD, false, 15000, new GameZone[]{
				new GameZone(GameTypes.PARCHIS),
				new GameZone(GameTypes.CHECKERS),
				new GameZone(GameTypes.DOMINOES),
				new GameZone(GameTypes.CONNECT_4),
				new GameZone(GameTypes.CHESS)
			}));
 
			// From here several designs cover only a subset of games, such as connect 4 and chess
			// for this one at 15000.
			designs.Add(new Design(DesignType.BASIC, false, 15000, new GameZone[]{
				new GameZone(GameTypes.CONNECT_4),
				new GameZone(GameTypes.CHESS)
			}));

			// Single-game design: only connect 4, priced at 25000.
			designs.Add(new Design(DesignType.ICE, false, 25000, new GameZone[]{
				new GameZone(GameTypes.CONNECT_4)
			}));

			// VIP design for every board game except chess.
			designs.Add(new Design(DesignType.SPOOKY, true, 0, new GameZone []{
				new GameZone(GameTypes.CONNECT_4),
				new GameZone(GameTypes.PARCHIS),
				new GameZone(GameTypes.DOMINOES),
				new GameZone(GameTypes.CHECKERS)
			}));

			// Dominoes-only VIP design.
			designs.Add(new Design(DesignType.ELEGANT_BLACK, true, 0, new GameZone[]{
				new GameZone(GameTypes.DOMINOES)
			}));

			// Covers dominoes and parchis only.
			designs.Add(new Design(DesignType.CHRYSTAL, false, 25000, new GameZone[]{
				new GameZone(GameTypes.DOMINOES),
				new GameZone(GameTypes.PARCHIS)
			}));

			designs.Add(new Design(DesignType.FRUITS, false, 30000, new GameZone[]{
				new GameZone(GameTypes.DOMINOES)
			}));

			designs.Add(new Design(DesignType.ANIMALS, true, 0, new GameZone[]{
				new GameZone(GameTypes.CHECKERS),
				new GameZone(GameTypes.CONNECT_4),
				new GameZone(GameTypes.DOMINOES)
			}));

			designs.Add(new Design(DesignType.SMILEY, true, 0, new GameZone[]{
				new GameZone(GameTypes.CONNECT_4)
			}));

			// Red and Blue share the 15000 price and the same dominoes-plus-chess pair.
			designs.Add(new Design(DesignType.RED, false, 15000, new GameZone[]{
				new GameZone(GameTypes.DOMINOES),
				new GameZone(GameTypes.CHESS)
			}));

			designs.Add(new Design(DesignType.YELLOW, true, 0, new GameZone[]{
				new GameZone(GameTypes.DOMINOES)				
			}));

			designs.Add(new Design(DesignType.BLUE, false, 15000, new GameZone[]{
				new GameZone(GameTypes.DOMINOES),
				new GameZone(GameTypes.CHESS)	
			}));

			// Highest-priced dominoes-only entry, at 45000.
			designs.Add(new Design(DesignType.COLORGEMS, false, 45000, new GameZone[]{
				new GameZone(GameTypes.DOMINOES)				
			}));

			designs.Add(new Design(DesignType.WILDWEST, true, 0, new GameZone[]{
				new GameZone(GameTypes.CHECKERS),
				new GameZone(GameTypes.CONNECT_4),
				new GameZone(GameTypes.PARCHIS)				
			}));

			designs.Add(new Design(DesignType.ELEMENTS, true, 0, new GameZone[]{
				new GameZone(GameTypes.PARCHIS),
				new GameZone(GameTypes.CHECKERS),
				new GameZone(GameTypes.CONNECT_4)				
			}));

			// Priced at 60000; with later entries such as Planets, Egypt and Wood 3D at 75000, it
			// is among the highest costs in the board-game group.
			designs.Add(new Design(DesignType.PIRATE, false, 60000, new GameZone[]{
				new GameZone(GameTypes.CHECKERS),
				new GameZone(GameTypes.CONNECT_4),
				new GameZone(GameTypes.PARCHIS)				
			}));

			designs.Add(new Design(DesignType.PLANETS, false, 75000, new GameZone[]{
				new GameZone(GameTypes.CHECKERS),
				new GameZone(GameTypes.CONNECT_4),
				new GameZone(GameTypes.DOMINOES),
				new GameZone(GameTypes.PARCHIS)				
			}));

			// VIP counterpart that covers the same four games as Planets, at cost 0.
			designs.Add(new Design(DesignType.SPACE, true, 0, new GameZone[]{
				new GameZone(GameTypes.CHECKERS),
				new GameZone(GameTypes.CONNECT_4),
				new GameZone(GameTypes.DOMINOES),
				new GameZone(GameTypes.PARCHIS)				
			}));

			designs.Add(new Design(DesignType.WIZARD_CASTLE, false, 60000, new GameZone[]{
				new GameZone(GameTypes.PARCHIS)	
			}));

			designs.Add(new Design(DesignType.EGYPT, false, 75000, new GameZone[]{
				new GameZone(GameTypes.CHECKERS),
				new GameZone(GameTypes.CONNECT_4),
				new GameZone(GameTypes.PARCHIS)		
			}));

			// From here through Marble every entry applies to chess only; Plastic 3D and Cotton
			// candy are the VIP ones at cost 0.
			designs.Add(new Design(DesignType.PLASTIC_3D, true, 0, new GameZone[]{
				new GameZone(GameTypes.CHESS)
			}));

			designs.Add(new Design(DesignType.STONE_3D, false, 70000, new GameZone[]{
				new GameZone(GameTypes.CHESS)
			}));

			designs.Add(new Design(DesignType.WOOD_3D, false, 75000, new GameZone[]{
				new GameZone(GameTypes.CHESS)
			}));

			designs.Add(new Design(DesignType.COTTON_CANDY, true, 0, new GameZone[]{
				new GameZone(GameTypes.CHESS)
			}));

			designs.Add(new Design(DesignType.GREEN, false, 25000, new GameZone[]{
				new GameZone(GameTypes.CHESS)
			}));

			designs.Add(new Design(DesignType.MARBLE, false, 30000, new GameZone[]{
				new GameZone(GameTypes.CHESS)
			}));

			// Cheapest paid board-game design at 1000, parchis only.
			designs.Add(new Design(DesignType.SOFT, false, 1000, new GameZone[]{
				new GameZone(GameTypes.PARCHIS)
			}));


			// Billiard group: every B_ entry covers pool 8-ball, pool 9-ball and carambole in that
			// order; this one is the free non-VIP default.
			designs.Add(new Design(DesignType.B_CLASSIC_GREEN, false, 0, new GameZone[]{
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			
			// Cheapest paid billiard design at 5000.
			designs.Add(new Design(DesignType.B_CLASSIC_RED, false, 5000, new GameZone[]{
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			
			// First VIP billiard design, cost 0.
			designs.Add(new Design(DesignType.B_CLASSIC_BLUE, true, 0, new GameZone[]{
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));

			designs.Add(new Design(DesignType.B_MARBLE, false, 10000, new GameZone[]{
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			designs.Add(new Design(DesignType.B_NEON, true, 0, new GameZone[]{
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			// Paid billiard prices rise through Elvish, Urban, Tribal and the next entry, from
			// 20000 to 60000.
			designs.Add(new Design(DesignType.B_ELVISH, false, 20000, new GameZone[]{
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			designs.Add(new Design(DesignType.B_URBAN, false, 35000, new GameZone[]{
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			designs.Add(new Design(DesignType.B_PIRATE, true, 0, new GameZone[]{
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			designs.Add(new Design(DesignType.B_TRIBAL, false, 50000, new GameZone[]{
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			designs.Add(new Design(DesignType.B_MININAL_ORANGE, false, 60000, new GameZone[]{
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			// Lava and Orient nights share the top billiard price of 75000.
			designs.Add(new Design(DesignType.B_LAVA, false, 75000, new GameZone[]{
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));

			// Ice, Galaxy and Elegant are VIP billiard entries at cost 0.
			designs.Add(new Design(DesignType.B_ICE, true, 0, new GameZone[]{
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));

			designs.Add(new Design(DesignType.B_GALAXY, true, 0, new GameZone[]{
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));

			designs.Add(new Design(DesignType.B_ORIENT_NIGHTS, false, 75000, new GameZone[]{
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));
			
			designs.Add(new Design(DesignType.B_ELEGANT, true, 0, new GameZone[]{
				new GameZone(GameTypes.POOL_8_BALL),
				new GameZone(GameTypes.POOL_9_BALL),
				new GameZone(GameTypes.CARAMBOLE)
			}));


			// Card group: every C_ entry applies only to brisca, including those named poker and
			// Paris.
			designs.Add(new Design(DesignType.C_SPANISH_CLASSIC, false, 5000, new GameZone[]{
				new GameZone(GameTypes.BRISCA)
			}));
			
			// The free non-VIP card design.
			designs.Add(new Design(DesignType.C_SPANISH_FIGURES, false, 0, new GameZone[]{
				new GameZone(GameTypes.BRISCA)
			}));
			
			designs.Add(new Design(DesignType.C_SPANISH_MINIMAL, false, 5000, new GameZone[]{
				new GameZone(GameTypes.BRISCA)
			}));

			// All three Cadiz designs are VIP at cost 0, as are the three Paris ones below.
			designs.Add(new Design(DesignType.C_CADIZ_CLASSIC, true, 0, new GameZone[]{
				new GameZone(GameTypes.BRISCA)
			}));
			
			designs.Add(new Design(DesignType.C_CADIZ_FIGURES, true, 0, new GameZone[]{
				new GameZone(GameTypes.BRISCA)
			}));
			
			designs.Add(new Design(DesignType.C_CADIZ_MINIMAL, true, 0, new GameZone[]{
				new GameZone(GameTypes.BRISCA)
			}));
			
			// All three poker designs are priced at 20000.
			designs.Add(new Design(DesignType.C_POKER_CLASSIC, false, 20000, new GameZone[]{
				new GameZone(GameTypes.BRISCA)
			}));
			
			designs.Add(new Design(DesignType.C_POKER_FIGURES, false, 20000, new GameZone[]{
				new GameZone(GameTypes.BRISCA)
			}));
			
			designs.Add(new Design(DesignType.C_POKER_MINIMAL, false, 20000, new GameZone[]{
				new GameZone(GameTypes.BRISCA)
			}));
			
			designs.Add(new Design(DesignType.C_PARIS_CLASSIC, true, 0, new GameZone[]{
				new GameZone(GameTypes.BRISCA)
			}));
			
			designs.Add(new Design(DesignType.C_PARIS_FIGURES, true, 0, new GameZone[]{
				new GameZone(GameTypes.BRISCA)
			}));
			
			// Last entry; names from SecondaryDesignType do not appear in this list, so FindDesign
			// returns null for them.
			designs.Add(new Design(DesignType.C_PARIS_MINIMAL, true, 0, new GameZone[]{
				new GameZone(GameTypes.BRISCA)
			}));


		}

		/// <summary>
		/// Returns the first entry whose name equals designName exactly and case-sensitively, or
		/// null when none matches; a null designName also yields null, because string.Equals(null)
		/// is false. Example: "stone" finds the 5000-cost entry, while "Stone" finds nothing.
		/// </summary>
		public IDesign FindDesign(string designName)
		{
			return designs.Find(delegate(IDesign design) {
				return design.Name.Equals(designName);
			});
		}
	}
}
