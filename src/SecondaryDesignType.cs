/*
 * String names for secondary designs, each used by exactly one entry in
 * SecondaryDesignConfiguration and matched there by exact, case-sensitive comparison.
 */
namespace CoreNS
{
	public class SecondaryDesignType
	{
		/// <summary>
		/// Every value starts with c and has no underscore, which keeps it distinct from
		/// card-design names in DesignType such as "cspanish_classic"; values must stay unique
		/// because lookups return the first match.
		/// </summary>
		public const string C_CLASSIC = "cclassic";
		public const string C_BASIC = "cbasic";
		public const string C_SKULL = "cskull";
		public const string C_FIRE = "cfire";
		public const string C_WHITE_WIZARD = "cwhitewizard";
		public const string C_MOON_STAFF = "cmoonstaff";
		public const string C_STANDARD = "cstandard";
		public const string C_LASER_SWORD = "clasersword";
		public const string C_CANDY_RAINBOW = "ccandyrainbow";
		public const string C_HARLEQUIN = "charlequin";
		public const string C_BLUE_LUXE = "cblueluxe";
		public const string C_CAMO = "ccamo";
		public const string C_CHEETAH = "ccheetah";
		public const string C_DIAMOND = "cdiamond";
		public const string C_ELDER_WAND = "celderwand";
		public const string C_GREEN_ENVY = "cgreenenvy";
		public const string C_GREEN_WAND = "cgreenwand";
		public const string C_PENCIL = "cpencil";
		public const string C_POWER_CHRYSTAL = "cpowerchrystal";
		public const string C_RHOMBUS = "crhombus";
		public const string C_SAKURA_BLOOM = "csakurabloom";
		public const string C_WOOD_MIX = "cwoodmix";
		public const string C_ZEBRA = "czebra";
	}
}
