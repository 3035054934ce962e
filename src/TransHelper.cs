/*
 * Maps a design's Name to its display title from Trans.Design or Trans.SecondaryDesign by testing
 * the name against a fixed chain of exact string matches. The first matching branch returns; a
 * name no branch matches is returned unchanged. Nothing is cached or stored, so every call walks
 * the chain again from the top.
 */
using System;

namespace CoreNS
{
	/// <summary>
	/// Only a static member is declared, so callers use TransHelper.TransDesign directly without
	/// creating an instance.
	/// </summary>
	public class TransHelper
	{
		/// <summary>
		/// design and design.Name must be non-null: the first test calls design.Name.Equals, so
		/// either being null throws NullReferenceException before any branch is reached. Equals
		/// with a string argument is ordinal and case-sensitive, so "Classic" or "classic " matches
		/// nothing and comes back as given.
		/// </summary>
		public static string TransDesign(IDesign design)
        {
			// Example: a design named "classic" stops here with CLASSIC_TITLE, while "neon" fails
			// this test and returns at the next one.
			if (design.Name.Equals("classic"))
			{
				return Trans.Design.CLASSIC_TITLE;
			}
	        if (design.Name.Equals("neon"))
	        {
		        return Trans.Design.NEON_TITLE;
	        }
	        if (design.Name.Equals("stone"))
	        {
		        return Trans.Design.STONE_TITLE;
	        }
	        if (design.Name.Equals("candy"))
	        {
		        return Trans.Design.CANDY_TITLE;
	        }
	        if (design.Name.Equals("japanese"))
	        {
		        return Trans.Design.JAPANESE_TITLE;
	        }
	        if (design.Name.Equals("elvish"))
	        {
		        return Trans.Design.ELVISH_TITLE;
	        }
	        if (design.Name.Equals("wood"))
	        {
		        return Trans.Design.WOOD_TITLE;
	        }
	        // Keys are whole lowercase words joined with no separator, such as "elegantblack" and
	        // "wizardcastle" below, so a spaced or camel-cased spelling falls through to the
	        // raw-name return.
	        if (design.Name.Equals("elegantblack"))
	        {
		        return Trans.Design.ELEGANT_BLACK_TITLE;
	        }
	        if (design.Name.Equals("chrystal"))
	        {
		        return Trans.Design.CHRYSTAL_TITLE;
	        }
	        if (design.Name.Equals("fruits"))
	        {
		        return Trans.Design.FRUITS_TITLE;
	        }
	        if (design.Name.Equals("animals"))
	        {
		        return Trans.Design.ANIMALS_TITLE;
	        }
	        if (design.Name.Equals("smiley"))
	        {
		        return Trans.Design.SMILEY_TITLE;
	        }
	        if (design.Name.Equals("ice"))
	        {
		        return Trans.Design.ICE_TITLE;
	        }
	        if (design.Name.Equals("spooky"))
	        {
		        return Trans.Design.SPOOKY_TITLE;
	        }
	        if (design.Name.Equals("basic"))
	        {
		        return Trans.Design.BASIC_TITLE;
	        }
	        // Keys are unique across the chain, so each known name reaches exactly one branch and
	        // the order only decides how many tests run first.
	        if (design.Name.Equals("wildwest"))
	        {
		        return Trans.Design.WILDWEST_TITLE;
	        }
	        if (design.Name.Equals("egypt"))
	        {
		        return Trans.Design.EGYPT_TITLE;
	        }
	        if (design.Name.Equals("pirate"))
	        {
		        return Trans.Design.PIRATE_TITLE;
	        }
	        if (design.Name.Equals("red"))
	        {
		        return Trans.Design.RED_TITLE;
	        }
	        if (design.Name.Equals("blue"))
	        {
		        return Trans.Design.BLUE_TITLE;
	        }
	        if (design.Name.Equals("yellow"))
	        {
		        return Trans.Design.YELLOW_TITLE;
	        }
	        if (design.Name.Equals("colorgems"))
	        {
		        return Trans.Design.COLORGEMS_TITLE;
	        }
	        if (design.Name.Equals("space"))
	        {
		        return Trans.Design.SPACE_TITLE;
	        }
	        if (design.Name.Equals("planets"))
	        {
		        return Trans.Design.PLANETS_TITLE;
	        }
	        if (design.Name.Equals("wizardcastle"))
	        {
		        return Trans.Design.WIZARD_CASTLE_TITLE;
	        }
	        if (design.Name.Equals("elements"))
	        {
		        return Trans.Design.ELEMENTS_TITLE;
	        }
	        // "stone_3d" and "wood_3d" are keys separate from "stone" and "wood" because the match
	        // is on the whole string; each has its own title field.
	        if (design.Name.Equals("plastic_3d"))
	        {
		        return Trans.Design.PLASTIC_3D_TITLE;
	        }
	        if (design.Name.Equals("stone_3d"))
	        {
		        return Trans.Design.STONE_3D_TITLE;
	        }
	        if (design.Name.Equals("wood_3d"))
	        {
		        return Trans.Design.WOOD_3D_TITLE;
	        }
	        if (design.Name.Equals("cottoncandy"))
	        {
		        return Trans.Design.COTTONCANDY_TITLE;
	        }
	        if (design.Name.Equals("green"))
	        {
		        return Trans.Design.GREEN_TITLE;
	        }

	        if (design.Name.Equals("marble"))
	        {
		        return Trans.Design.MARBLE_TITLE;
	        }

	        if (design.Name.Equals("soft"))
	        {
		        return Trans.Design.SOFT_TITLE;
	        }

	        // Card designs follow a c, deck, underscore, style pattern: four decks (spanish,
	        // cadiz, poker, paris), each in classic, figures and minimal, each with its own C_
	        // title field.
	        if (design.Name.Equals("cspanish_classic"))
	        {
		        return Trans.Design.C_SPANISH_CLASSIC_TITLE;
	        }
	        
	        if (design.Name.Equals("cspanish_figures"))
	        {
		        return Trans.Design.C_SPANISH_FIGURES_TITLE;
	        }
	        
	        if (design.Name.Equals("cspanish_minimal"))
	        {
		        return Trans.Design.C_SPANISH_MINIMAL_TITLE;
	        }
	        
	        // Example: "ccadiz_figures" fails every test above, including the three cspanish ones,
	        // and returns C_CADIZ_FIGURES_TITLE at the second cadiz test.
	        if (design.Name.Equals("ccadiz_classic"))
	        {
		        return Trans.Design.C_CADIZ_CLASSIC_TITLE;
	        }
	        
	        if (design.Name.Equals("ccadiz_figures"))
	        {
		        return Trans.Design.C_CADIZ_FIGURES_TITLE;
	        }
	        
	        if (design.Name.Equals("ccadiz_minimal"))
	        {
		        return Trans.Design.C_CADIZ_MINIMAL_TITLE;
	        }
	        
	        if (design.Name.Equals("cpoker_classic"))
	        {
		        return Trans.Design.C_POKER_CLASSIC_TITLE;
	        }
	        
	        if (design.Name.Equals("cpoker_figures"))
	        {
		        return Trans.Design.C_POKER_FIGURES_TITLE;
	        }
	        
	        if (design.Name.Equals("cpoker_minimal"))
	        {
		        return Trans.Design.C_POKER_MINIMAL_TITLE;
	        }
	        
	        if (design.Name.Equals("cparis_classic"))
	        {
		        return Trans.Design.C_PARIS_CLASSIC_TITLE;
	        }
	        
	        if (design.Name.Equals("cparis_figures"))
	        {
		        return Trans.Design.C_PARIS_FIGURES_TITLE;
	        }
	        
	        if (design.Name.Equals("cparis_minimal"))
	        {
		        return Trans.Design.C_PARIS_MINIMAL_TITLE;
	        }
	        
	        // In this run of b-prefixed keys, each returns a B_ field except "bneon" and "belvish"
	        // below.
	        if (design.Name.Equals("bclassicgreen"))
	        {
		        return Trans.Design.B_CLASSIC_GREEN_TITLE;
	        }
	        
	        if (design.Name.Equals("bclassicred"))
	        {
		        return Trans.Design.B_CLASSIC_RED_TITLE;
	        }
	        
	        if (design.Name.Equals("bclassicblue"))
	        {
		        return Trans.Design.B_CLASSIC_BLUE_TITLE;
	        }
	        
	        if (design.Name.Equals("bmarble"))
	        {
		        return Trans.Design.B_MARBLE_TITLE;
	        }
	        
	        //NEON
	        if (design.Name.Equals("bneon"))
	        {
		        // "bneon" returns the same NEON_TITLE as "neon", so both designs show one title.
		        return Trans.Design.NEON_TITLE;
	        }
	        
	        //ELVISH	
	        if (design.Name.Equals("belvish"))
	        {
		        // Likewise "belvish" returns the same ELVISH_TITLE as "elvish".
		        return Trans.Design.ELVISH_TITLE;
	        }
	        
	        if (design.Name.Equals("burban"))
	        {
		        return Trans.Design.B_URBAN_TITLE;
	        }
	        
	        if (design.Name.Equals("bpirate"))
	        {
		        return Trans.Design.B_PIRATE_TITLE;
	        }
	        
	        if (design.Name.Equals("btribal"))
	        {
		        return Trans.Design.B_TRIBAL_TITLE;
	        }
	        
	        if (design.Name.Equals("bminimalorange"))
	        {
		        return Trans.Design.B_MININAL_ORANGE_TITLE;
	        }
	        
	        // "blava", "bice" and "belegant" return fields named without a _TITLE suffix, B_LAVA,
	        // B_ICE and B_ELEGANT; "bice" is a key distinct from "ice".
	        if (design.Name.Equals("blava"))
	        {
		        return Trans.Design.B_LAVA;
	        }
	        
	        if (design.Name.Equals("bice"))
	        {
		        return Trans.Design.B_ICE;
	        }
	        
	        if (design.Name.Equals("bgalaxy"))
	        {
		        return Trans.Design.B_GALAXY_TITLE;
	        }
	        
	        if (design.Name.Equals("borientnights"))
	        {
		        return Trans.Design.B_ORIENT_NIGHTS_TITLE;
	        }
	        
	        if (design.Name.Equals("belegant"))
	        {
		        return Trans.Design.B_ELEGANT;
	        }

	        #region Secondary Design
	        
	        // Titles from here come from Trans.SecondaryDesign. These tests run only after every
	        // Trans.Design test has failed, so a name in both groups would get the Trans.Design
	        // title. "cclassic" and "cbasic" differ from "classic" and "basic" because matching is
	        // on the whole string.
	        if (design.Name.Equals("cclassic"))
	        {
		        return Trans.SecondaryDesign.C_CLASSIC;
	        }
	        
	        if (design.Name.Equals("cfire"))
	        {
		        return Trans.SecondaryDesign.C_FIRE;
	        }
	        
	        if (design.Name.Equals("charlequin"))
	        {
		        return Trans.SecondaryDesign.C_HARLEQUIN;
	        }
	        
	        if (design.Name.Equals("clasersword"))
	        {
		        return Trans.SecondaryDesign.C_LASER_SWORD;
	        }
	        
	        if (design.Name.Equals("cmoonstaff"))
	        {
		        return Trans.SecondaryDesign.C_MOON_STAFF;
	        }
	        
	        if (design.Name.Equals("cskull"))
	        {
		        return Trans.SecondaryDesign.C_SKULL;
	        }
	        
	        if (design.Name.Equals("cstandard"))
	        {
		        return Trans.SecondaryDesign.C_STANDARD;
	        }
	        
	        if (design.Name.Equals("cwhitewizard"))
	        {
		        return Trans.SecondaryDesign.C_WHITE_WIZARD;
	        }
	        
	        if (design.Name.Equals("ccandyrainbow"))
	        {
		        return Trans.SecondaryDesign.C_CANDY_RAINBOW;
	        }
	        
	        if (design.Name.Equals("cbasic"))
	        {
		        return Trans.SecondaryDesign.C_BASIC;
	        }
	        
	        if (design.Name.Equals("cblueluxe"))
	        {
		        return Trans.SecondaryDesign.C_BLUE_LUXE;
	        }
	        
	        if (design.Name.Equals("ccamo"))
	        {
		        return Trans.SecondaryDesign.C_CAMO;
	        }
	        
	        if (design.Name.Equals("ccheetah"))
	        {
		        return Trans.SecondaryDesign.C_CHEETAH;
	        }
	        
	        // Example: "cdiamond" fails every Trans.Design test and every secondary test before
	        // this one, then returns C_DIAMOND.
	        if (design.Name.Equals("cdiamond"))
	        {
		        return Trans.SecondaryDesign.C_DIAMOND;
	        }
	        
	        if (design.Name.Equals("celderwand"))
	        {
		        return Trans.SecondaryDesign.C_ELDER_WAND;
	        }
	        
	        if (design.Name.Equals("cgreenenvy"))
	        {
		        return Trans.SecondaryDesign.C_GREEN_ENVY;
	        }
	        
	        if (design.Name.Equals("cgreenwand"))
	        {
		        return Trans.SecondaryDesign.C_GREEN_WAND;
	        }
	        
	        if (design.Name.Equals("cpencil"))
	        {
		        return Trans.SecondaryDesign.C_PENCIL;
	        }
	        
	        if (design.Name.Equals("cpowerchrystal"))
	        {
		        return Trans.SecondaryDesign.C_POWER_CHRYSTAL;
	        }
	        
	        if (design.Name.Equals("crhombus"))
	        {
		        return Trans.SecondaryDesign.C_RHOMBUS;
	        }
	        
	        if (design.Name.Equals("csakurabloom"))
	        {
		        return Trans.SecondaryDesign.C_SAKURA_BLOOM;
	        }
	        
	        if (design.Name.Equals("cwoodmix"))
	        {
		        return Trans.SecondaryDesign.C_WOOD_MIX;
	        }
	        
	        if (design.Name.Equals("czebra"))
	        {
		        return Trans.SecondaryDesign.C_ZEBRA;
	        }
	        
	        #endregion
	        
	        // Fallback for any name no branch matches, including a different-case spelling such as
	        // "Neon": the raw Name is returned, so callers may end up showing the key itself.
	        return design.Name;
        }
	}
}
