/*
 * String names for primary designs, used as Design names in DesignConfiguration, whose FindDesign
 * matches them exactly and case-sensitively; renaming a value stops lookups that still pass the
 * old string. Unprefixed names belong to board-game designs, B_ names to billiard designs and C_
 * names to card designs.
 */
namespace CoreNS
{
	public class DesignType
	{
		/// <summary>
		/// Each value must stay unique, since FindDesign returns the first entry with a matching
		/// name.
		/// </summary>
		public const string CLASSIC = "classic";
		public const string NEON = "neon";
		public const string STONE = "stone";
		public const string CANDY = "candy";
		public const string JAPANESE = "japanese";
		public const string ELVISH = "elvish";
		public const string WOOD = "wood";
		public const string ELEGANT_BLACK = "elegantblack";
		public const string CHRYSTAL = "chrystal";
		public const string FRUITS = "fruits";
		public const string ANIMALS = "animals";
		public const string SMILEY = "smiley";
		public const string SPOOKY = "spooky";
		public const string ICE = "ice";
		public const string BASIC = "basic";
		public const string PIRATE = "pirate";
		public const string RED = "red";
		public const string BLUE = "blue";
		public const string YELLOW = "yellow";
		public const string COLORGEMS = "colorgems";
		public const string ELEMENTS = "elements";
		public const string WILDWEST = "wildwest";
		public const string WIZARD_CASTLE = "wizardcastle";
		public const string SPACE = "space";
		public const string PLANETS = "planets";
		public const string EGYPT = "egypt";
		public const string GREEN = "green";
		public const string MARBLE = "marble";
		public const string COTTON_CANDY = "cottoncandy";
		/// <summary>
		/// The 3D values use an underscore, while the other board-game values are joined without
		/// one.
		/// </summary>
		public const string PLASTIC_3D = "plastic_3d";
		public const string WOOD_3D = "wood_3d";
		public const string STONE_3D = "stone_3d";
		public const string SOFT = "soft";

		/// <summary>
		/// The b prefix keeps billiard names distinct from board-game names such as marble, neon or
		/// ice.
		/// </summary>
		public const string B_CLASSIC_GREEN = "bclassicgreen";
		public const string B_CLASSIC_RED = "bclassicred";
		public const string B_CLASSIC_BLUE = "bclassicblue";
		public const string B_MARBLE = "bmarble";
		public const string B_NEON = "bneon";
		public const string B_ELVISH = "belvish";
		public const string B_URBAN = "burban";
		public const string B_PIRATE = "bpirate";
		public const string B_TRIBAL = "btribal";
		public const string B_MININAL_ORANGE = "bminimalorange";
		public const string B_LAVA = "blava";
		public const string B_ICE = "bice";
		public const string B_GALAXY = "bgalaxy";
		public const string B_ORIENT_NIGHTS = "borientnights";
		public const string B_ELEGANT = "belegant";
		

		/// <summary>
		/// Card names are c, then a family word, an underscore, and one of classic, figures or
		/// minimal.
		/// </summary>
		public const string C_SPANISH_CLASSIC = "cspanish_classic";
		public const string C_SPANISH_FIGURES = "cspanish_figures";
		public const string C_SPANISH_MINIMAL = "cspanish_minimal";

		public const string C_CADIZ_CLASSIC = "ccadiz_classic";
		public const string C_CADIZ_FIGURES = "ccadiz_figures";
		public const string C_CADIZ_MINIMAL = "ccadiz_minimal";

		public const string C_POKER_CLASSIC = "cpoker_classic";
		public const string C_POKER_FIGURES = "cpoker_figures";
		public const string C_POKER_MINIMAL = "cpoker_minimal";

		/// <summary>
		/// These also stay distinct from SecondaryDesignType values, which share the c prefix but
		/// have no underscore.
		/// </summary>
		public const string C_PARIS_CLASSIC = "cparis_classic";
		public const string C_PARIS_FIGURES = "cparis_figures";
		public const string C_PARIS_MINIMAL = "cparis_minimal";
	}
}
