/*
 * Builds one fixed avatar catalogue: 22 named categories, the components offered in each, and
 * seven colour palettes. Each of the three override methods only makes calls to the inherited
 * helpers AddCategory, AddComponent and AddColor, with literal arguments and no branching, so the
 * data reaches the base class solely through the order and content of those calls. Every category
 * string passed to AddComponent matches a name registered in DefineCategories, while the palette
 * keys are a separate uppercase set. Nothing here reads state or returns a value, so changing the
 * catalogue means adding, editing or reordering these calls.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CoreNS
{
    /// <summary>
    /// Derives from AvatarConfigurationBase, overrides exactly three of its members and declares no
    /// fields, so everything these methods produce is stored by the base class through its helper
    /// calls.
    /// </summary>
    public class AvatarConfiguration : AvatarConfigurationBase
    {
        /// <summary>
        /// Does nothing beyond chaining to the parameterless base constructor, so any setup done at
        /// construction happens there and this subclass adds none of its own.
        /// </summary>
        public AvatarConfiguration()
            : base()
        {

        }

        /// <summary>
        /// Registers 22 categories, each with a name, a boolean flag and one of three offset
        /// strings. Ten calls pass true and twelve pass false. The offset string is always one of
        /// "offset_none" (10 categories), "offset_vertical" (10) or "offset_total" (only eyes and
        /// eyebrows). Because these names are the keys later passed to AddComponent, renaming one
        /// here without changing the matching AddComponent calls would separate that category from
        /// its components.
        /// </summary>
        public override void DefineCategories()
        {
            // All seven facial categories in this group pass true. Every true-flagged category
            // that gets components in DefineComponents opens with at least one entry whose third
            // argument is false and whose fourth is 0. For example, head opens with "4" and "5",
            // and nose opens with "4".
            AddCategory("head", true, "offset_none");
            AddCategory("hair", true, "offset_none");
            AddCategory("eyes", true, "offset_total");
            AddCategory("eyebrows", true, "offset_total");
            AddCategory("nose", true, "offset_vertical");
            AddCategory("mouth", true, "offset_vertical");
            AddCategory("ears", true, "offset_none");

            // All six categories in this group pass false, and all but forehead use
            // "offset_vertical". Their components in DefineComponents mostly open with a nonzero
            // fourth argument, such as 9000 for forehead and 800 for cheekbones. Beard is the
            // exception: its first entry, "8", has 0.
            AddCategory("forehead", false, "offset_none");
            AddCategory("cheekbones", false, "offset_vertical");
            AddCategory("mouthfeature", false, "offset_vertical");
            AddCategory("eyefeature", false, "offset_vertical");
            AddCategory("beard", false, "offset_vertical");
            AddCategory("moustache", false, "offset_vertical");

            // The two clothing categories differ in flag: baseclothes is true and topclothes is
            // false. Several topclothes components later pass a list containing the string
            // "baseclothes", which ties those entries to this category name by text. Renaming
            // baseclothes here would therefore also require changing those lists.
            AddCategory("baseclothes", true, "offset_none");
            AddCategory("topclothes", false, "offset_none");

            // All four accessory categories pass false. Neckpiece uses "offset_none", while
            // headpiece, glasses and earrings use "offset_vertical", the same offset as nose and
            // mouth.
            AddCategory("neckpiece", false, "offset_none");
            AddCategory("headpiece", false, "offset_vertical");
            AddCategory("glasses", false, "offset_vertical");
            AddCategory("earrings", false, "offset_vertical");

            // A false-flagged catch-all category with "offset_none". All 24 of its components in
            // DefineComponents use BOTH, and their ids run from "1" to "24" in numeric order.
            AddCategory("misc", false, "offset_none");

            // Flagged true with "offset_none". It receives a single component, "1", in
            // DefineComponents.
            AddCategory("background", true, "offset_none");

            // Registered last among the 22, with the same true flag and "offset_none" as
            // background.
            AddCategory("body", true, "offset_none");
        }


        /// <summary>
        /// Each call passes a category name, a string id, a boolean, a non-negative integer up to
        /// 80000 and one of the base constants MAN, WOMAN or BOTH. Hair calls usually add an
        /// integer sixth argument, and some topclothes calls add a List&lt;string&gt; instead.
        /// Within each category no id string repeats, and the ids do not follow numeric order. Most
        /// categories are laid out in repeating threes: two false entries with values, then one
        /// true entry with 0. For example, beard opens with "8" false 0, "10" false 200, then "3"
        /// true 0.
        /// </summary>
        public override void DefineComponents()
        {
            // Beard has 34 entries using ids "1" to "34" once each, and every entry is MAN-only. A
            // true entry with 0 comes every third call, from "3" through "31", giving 11 true
            // entries. The final entry, "34", is false with 0 and is not followed by a true entry.
            // The values on the false entries mostly rise through the list, reaching 35000 at
            // "33", but the rise is not strict.
            AddComponent("beard", "8", false, 0, AvatarConfigurationBase.MAN);
            AddComponent("beard", "10", false, 200, AvatarConfigurationBase.MAN);
            AddComponent("beard", "3", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("beard", "1", false, 500, AvatarConfigurationBase.MAN);
            AddComponent("beard", "25", false, 900, AvatarConfigurationBase.MAN);
            AddComponent("beard", "6", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("beard", "13", false, 1800, AvatarConfigurationBase.MAN);
            AddComponent("beard", "16", false, 3500, AvatarConfigurationBase.MAN);
            AddComponent("beard", "9", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("beard", "4", false, 5000, AvatarConfigurationBase.MAN);
            AddComponent("beard", "11", false, 6000, AvatarConfigurationBase.MAN);
            AddComponent("beard", "12", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("beard", "19", false, 7500, AvatarConfigurationBase.MAN);
            AddComponent("beard", "7", false, 9000, AvatarConfigurationBase.MAN);
            AddComponent("beard", "15", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("beard", "20", false, 10000, AvatarConfigurationBase.MAN);
            AddComponent("beard", "2", false, 1100, AvatarConfigurationBase.MAN);
            AddComponent("beard", "17", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("beard", "22", false, 12500, AvatarConfigurationBase.MAN);
            AddComponent("beard", "32", false, 1400, AvatarConfigurationBase.MAN);
            AddComponent("beard", "21", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("beard", "24", false, 16000, AvatarConfigurationBase.MAN);
            AddComponent("beard", "5", false, 19000, AvatarConfigurationBase.MAN);
            AddComponent("beard", "23", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("beard", "30", false, 21000, AvatarConfigurationBase.MAN);
            AddComponent("beard", "14", false, 23000, AvatarConfigurationBase.MAN);
            AddComponent("beard", "26", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("beard", "18", false, 25000, AvatarConfigurationBase.MAN);
            AddComponent("beard", "27", false, 28000, AvatarConfigurationBase.MAN);
            AddComponent("beard", "28", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("beard", "29", false, 30000, AvatarConfigurationBase.MAN);
            AddComponent("beard", "33", false, 35000, AvatarConfigurationBase.MAN);
            AddComponent("beard", "31", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("beard", "34", false, 0, AvatarConfigurationBase.MAN);

            // Hair has 68 entries using ids "1" to "68" once each, and this is the only category
            // with an integer sixth argument. Most entries pass 100 there. Genders are mixed: BOTH
            // entries form the main run, and MAN-only and WOMAN-only runs are placed between them.
            // The calls through "56" keep the two-false-then-one-true rhythm, with the true
            // entries carrying 0 and false values climbing from 0 to 42000.
            AddComponent("hair", "33", false, 0, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "27", false, 0, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "26", true, 0, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "39", false, 300, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "59", false, 500, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "28", true, 0, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "58", false, 1500, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "29", false, 1800, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "30", true, 0, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "36", false, 2500, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "32", false, 3500, AvatarConfigurationBase.BOTH, 100);
            // A MAN-only run placed inside the BOTH section. It starts with the true entry "64"
            // and follows it with four false entries whose values, 4000, 9000, 3000 and 6000, are
            // not in rising order. All five entries pass 100 as the sixth argument, like the BOTH
            // entries around them.
            AddComponent("hair", "64", true, 0, AvatarConfigurationBase.MAN, 100);
            AddComponent("hair", "65", false, 4000, AvatarConfigurationBase.MAN, 100);
            AddComponent("hair", "66", false, 9000, AvatarConfigurationBase.MAN, 100);
            AddComponent("hair", "67", false, 3000, AvatarConfigurationBase.MAN, 100);
            AddComponent("hair", "68", false, 6000, AvatarConfigurationBase.MAN, 100);
            AddComponent("hair", "43", true, 0, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "42", false, 5000, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "24", false, 6500, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "14", true, 0, AvatarConfigurationBase.BOTH, 100);
            // This call omits the sixth argument, as do "44", "57" and "51" further down. All four
            // are MAN-only, so they resolve to a five-argument form of AddComponent instead of
            // passing the 100 their BOTH neighbours give.
            AddComponent("hair", "45", false, 8000, AvatarConfigurationBase.MAN);
            AddComponent("hair", "55", false, 10000, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "44", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("hair", "54", false, 12000, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "40", false, 13500, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "38", true, 0, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "31", false, 15000, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "25", false, 17000, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "41", true, 0, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "34", false, 18500, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "57", false, 20000, AvatarConfigurationBase.MAN);
            AddComponent("hair", "15", true, 0, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "22", false, 22000, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "37", false, 25000, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "46", true, 0, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "23", false, 35000, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "16", false, 39000, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "56", true, 0, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "35", false, 42000, AvatarConfigurationBase.BOTH, 100);
            AddComponent("hair", "51", false, 45000, AvatarConfigurationBase.MAN);
            // From "19" to "52" the sixth argument drops from 100 to a set of small values: 10,
            // 12, 14, 16, 16, 17, then 13 on the true entry "52". Genders here are still BOTH, so
            // these entries differ from the earlier run only in that number and in their
            // fourth-argument values.
            AddComponent("hair", "19", true, 0, AvatarConfigurationBase.BOTH, 10);
            AddComponent("hair", "20", false, 12500, AvatarConfigurationBase.BOTH, 12);
            AddComponent("hair", "21", false, 15000, AvatarConfigurationBase.BOTH, 14);
            AddComponent("hair", "6", false, 0, AvatarConfigurationBase.BOTH, 16);
            AddComponent("hair", "7", false, 25000, AvatarConfigurationBase.BOTH, 16);
            AddComponent("hair", "1", false, 32000, AvatarConfigurationBase.BOTH, 17);
            AddComponent("hair", "52", true, 0, AvatarConfigurationBase.BOTH, 13);
            // A WOMAN-only run. It passes 1 as the sixth argument for its first eleven calls, "18"
            // through "48", and then 11, 15 and 20 for the last five, so values increase toward
            // the end of the run. Its first entry, "18", is false with 0, just as the BOTH block
            // opens with "33" and "27" at 0.
            AddComponent("hair", "18", false, 0, AvatarConfigurationBase.WOMAN, 1);
            AddComponent("hair", "47", false, 300, AvatarConfigurationBase.WOMAN, 1);
            AddComponent("hair", "49", true, 0, AvatarConfigurationBase.WOMAN, 1);
            AddComponent("hair", "4", false, 600, AvatarConfigurationBase.WOMAN, 1);
            AddComponent("hair", "5", false, 1800, AvatarConfigurationBase.WOMAN, 1);
            AddComponent("hair", "12", true, 0, AvatarConfigurationBase.WOMAN, 1);
            AddComponent("hair", "13", false, 3500, AvatarConfigurationBase.WOMAN, 1);
            AddComponent("hair", "17", false, 6000, AvatarConfigurationBase.WOMAN, 1);
            AddComponent("hair", "3", true, 0, AvatarConfigurationBase.WOMAN, 1);
            AddComponent("hair", "11", false, 8000, AvatarConfigurationBase.WOMAN, 1);
            AddComponent("hair", "48", false, 11500, AvatarConfigurationBase.WOMAN, 1);
            AddComponent("hair", "8", false, 12000, AvatarConfigurationBase.WOMAN, 11);
            AddComponent("hair", "2", false, 20000, AvatarConfigurationBase.WOMAN, 15);
            AddComponent("hair", "10", true, 0, AvatarConfigurationBase.WOMAN, 20);
            AddComponent("hair", "9", false, 42000, AvatarConfigurationBase.WOMAN, 20);
            AddComponent("hair", "50", false, 45000, AvatarConfigurationBase.WOMAN, 20);
            AddComponent("hair", "53", true, 0, AvatarConfigurationBase.WOMAN, 20);
            // A lone BOTH entry, false with 0 and 100, between the WOMAN-only run and the final
            // three calls.
            AddComponent("hair", "60", false, 0, AvatarConfigurationBase.BOTH, 100);

            // "61" and "62" are both true with 0 and 100, but one is MAN-only and the other
            // WOMAN-only, so each gender gets its own entry of this kind. "63" then adds a
            // WOMAN-only false entry at 45000.
            AddComponent("hair", "61", true, 0, AvatarConfigurationBase.MAN, 100);
            AddComponent("hair", "62", true, 0, AvatarConfigurationBase.WOMAN, 100);
            AddComponent("hair", "63", false, 45000, AvatarConfigurationBase.WOMAN, 100);

            // Cheekbones has 13 entries using ids "1" to "13", and every entry is BOTH. Unlike the
            // true-flagged categories, it opens with a nonzero value, 800. True entries come every
            // third call, and the last entry, "13", is false at 45000.
            AddComponent("cheekbones", "1", false, 800, AvatarConfigurationBase.BOTH);
            AddComponent("cheekbones", "9", false, 2000, AvatarConfigurationBase.BOTH);
            AddComponent("cheekbones", "3", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("cheekbones", "11", false, 6000, AvatarConfigurationBase.BOTH);
            AddComponent("cheekbones", "5", false, 8500, AvatarConfigurationBase.BOTH);
            AddComponent("cheekbones", "2", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("cheekbones", "6", false, 13000, AvatarConfigurationBase.BOTH);
            AddComponent("cheekbones", "10", false, 17000, AvatarConfigurationBase.BOTH);
            AddComponent("cheekbones", "7", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("cheekbones", "4", false, 21000, AvatarConfigurationBase.BOTH);
            AddComponent("cheekbones", "8", false, 24000, AvatarConfigurationBase.BOTH);
            AddComponent("cheekbones", "12", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("cheekbones", "13", false, 45000, AvatarConfigurationBase.BOTH);

            // Ears has six entries, all BOTH, in two clean threes ending with the true entries "3"
            // and "6". The only nonzero values are 5000 on "4" and 15000 on "5". The first two
            // entries sit at 0, which matches the true flag given to ears in DefineCategories.
            AddComponent("ears", "1", false, 0, AvatarConfigurationBase.BOTH);
            AddComponent("ears", "2", false, 0, AvatarConfigurationBase.BOTH);
            AddComponent("ears", "3", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("ears", "4", false, 5000, AvatarConfigurationBase.BOTH);
            AddComponent("ears", "5", false, 15000, AvatarConfigurationBase.BOTH);
            AddComponent("ears", "6", true, 0, AvatarConfigurationBase.BOTH);

            // Earrings has ten entries. The middle three, "4", "2" and "3", are WOMAN-only and
            // form a full two-false-one-true group of their own. The last entry, "9" at 25000,
            // comes after the true entry "8", so the list ends on a false entry.
            AddComponent("earrings", "1", false, 4500, AvatarConfigurationBase.BOTH);
            AddComponent("earrings", "10", false, 8000, AvatarConfigurationBase.BOTH);
            AddComponent("earrings", "6", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("earrings", "4", false, 9000, AvatarConfigurationBase.WOMAN);
            AddComponent("earrings", "2", false, 10000, AvatarConfigurationBase.WOMAN);
            AddComponent("earrings", "3", true, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("earrings", "7", false, 15000, AvatarConfigurationBase.BOTH);
            AddComponent("earrings", "5", false, 20000, AvatarConfigurationBase.BOTH);
            AddComponent("earrings", "8", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("earrings", "9", false, 25000, AvatarConfigurationBase.BOTH);

            // Eyefeature has 16 entries, all BOTH, using ids "1" to "16" once each. The
            // false-entry values rise strictly from 3000 to 40000. The list ends on "16" after the
            // true entry "9", so the final group holds a single false entry.
            AddComponent("eyefeature", "1", false, 3000, AvatarConfigurationBase.BOTH);
            AddComponent("eyefeature", "2", false, 7000, AvatarConfigurationBase.BOTH);
            AddComponent("eyefeature", "4", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyefeature", "5", false, 9000, AvatarConfigurationBase.BOTH);
            AddComponent("eyefeature", "15", false, 12000, AvatarConfigurationBase.BOTH);
            AddComponent("eyefeature", "6", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyefeature", "7", false, 14000, AvatarConfigurationBase.BOTH);
            AddComponent("eyefeature", "14", false, 18000, AvatarConfigurationBase.BOTH);
            AddComponent("eyefeature", "8", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyefeature", "10", false, 22000, AvatarConfigurationBase.BOTH);
            AddComponent("eyefeature", "11", false, 27000, AvatarConfigurationBase.BOTH);
            AddComponent("eyefeature", "12", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyefeature", "13", false, 30000, AvatarConfigurationBase.BOTH);
            AddComponent("eyefeature", "3", false, 35000, AvatarConfigurationBase.BOTH);
            AddComponent("eyefeature", "9", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyefeature", "16", false, 40000, AvatarConfigurationBase.BOTH);

            // Forehead has five entries, all BOTH. "4" is false with 0 yet comes after the true
            // entry "3", between values of 15000 and 35000. A zero-valued false entry is therefore
            // not confined to the start of a category.
            AddComponent("forehead", "1", false, 9000, AvatarConfigurationBase.BOTH);
            AddComponent("forehead", "2", false, 15000, AvatarConfigurationBase.BOTH);
            AddComponent("forehead", "3", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("forehead", "4", false, 0, AvatarConfigurationBase.BOTH);
            AddComponent("forehead", "5", false, 35000, AvatarConfigurationBase.BOTH);
			 
            // Head has 19 entries, all BOTH, using ids "1" to "19". The first two false entries
            // are at 0, and the fourth argument jumps back to 0 on "11" between 6000 and 8500.
            // Otherwise the false values rise from 100 to 14000 across the strict threes.
            AddComponent("head", "4", false, 0, AvatarConfigurationBase.BOTH);
            AddComponent("head", "5", false, 0, AvatarConfigurationBase.BOTH);
            AddComponent("head", "1", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("head", "2", false, 100, AvatarConfigurationBase.BOTH);
            AddComponent("head", "3", false, 700, AvatarConfigurationBase.BOTH);
            AddComponent("head", "6", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("head", "7", false, 1900, AvatarConfigurationBase.BOTH);
            AddComponent("head", "8", false, 4500, AvatarConfigurationBase.BOTH);
            AddComponent("head", "9", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("head", "10", false, 6000, AvatarConfigurationBase.BOTH);
            AddComponent("head", "11", false, 0, AvatarConfigurationBase.BOTH);
            AddComponent("head", "12", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("head", "13", false, 8500, AvatarConfigurationBase.BOTH);
            AddComponent("head", "14", false, 9500, AvatarConfigurationBase.BOTH);
            AddComponent("head", "15", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("head", "16", false, 11000, AvatarConfigurationBase.BOTH);
            AddComponent("head", "17", false, 12000, AvatarConfigurationBase.BOTH);
            AddComponent("head", "18", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("head", "19", false, 14000, AvatarConfigurationBase.BOTH);

            // Headpiece has 40 entries using ids "1" to "40" once each. Whole WOMAN-only threes
            // alternate with BOTH threes. Several false entries share a value, such as "14" and
            // "29" at 50000 and "35", "36" and "38" at 65000, so the number alone does not tell
            // entries apart. The last two entries, "39" and "40", are false with 0.
            AddComponent("headpiece", "1", false, 4000, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "2", false, 7000, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "3", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "5", false, 12000, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "8", false, 17000, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "9", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "6", false, 19000, AvatarConfigurationBase.WOMAN);
            AddComponent("headpiece", "7", false, 20000, AvatarConfigurationBase.WOMAN);
            AddComponent("headpiece", "10", true, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("headpiece", "11", false, 22000, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "12", false, 28000, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "13", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "24", false, 30000, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "16", false, 34000, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "17", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "15", false, 35000, AvatarConfigurationBase.WOMAN);
            AddComponent("headpiece", "20", false, 36000, AvatarConfigurationBase.WOMAN);
            AddComponent("headpiece", "21", true, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("headpiece", "25", false, 38000, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "26", false, 39000, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "28", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "27", false, 40000, AvatarConfigurationBase.WOMAN);
            AddComponent("headpiece", "18", false, 44000, AvatarConfigurationBase.WOMAN);
            AddComponent("headpiece", "19", true, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("headpiece", "4", false, 45000, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "22", false, 48000, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "23", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "14", false, 50000, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "29", false, 50000, AvatarConfigurationBase.BOTH);
            // "30" is the only WOMAN-only entry inside this otherwise BOTH group of three, which
            // closes with the BOTH true entry "31".
            AddComponent("headpiece", "30", false, 55000, AvatarConfigurationBase.WOMAN);
            AddComponent("headpiece", "31", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "32", false, 60000, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "33", false, 60000, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "34", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "35", false, 65000, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "36", false, 65000, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "37", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "38", false, 65000, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "39", false, 0, AvatarConfigurationBase.BOTH);
            AddComponent("headpiece", "40", false, 0, AvatarConfigurationBase.BOTH);

            // Eyebrows has 33 entries using ids "1" to "33" once each. After four BOTH threes,
            // MAN-only threes alternate with BOTH threes through to the end. Near the close, "27"
            // is MAN-only and false with 0, placed between BOTH values of 30000 and the MAN value
            // 32000 on "29".
            AddComponent("eyebrows", "21", false, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "23", false, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "1", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "3", false, 400, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "2", false, 1200, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "7", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "8", false, 2500, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "9", false, 4000, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "10", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "11", false, 6000, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "12", false, 9500, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "13", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "6", false, 10000, AvatarConfigurationBase.MAN);
            AddComponent("eyebrows", "14", false, 12000, AvatarConfigurationBase.MAN);
            AddComponent("eyebrows", "15", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("eyebrows", "18", false, 13500, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "19", false, 15000, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "20", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "16", false, 16000, AvatarConfigurationBase.MAN);
            AddComponent("eyebrows", "17", false, 17000, AvatarConfigurationBase.MAN);
            AddComponent("eyebrows", "22", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("eyebrows", "4", false, 19000, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "5", false, 23000, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "31", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "24", false, 24000, AvatarConfigurationBase.MAN);
            AddComponent("eyebrows", "25", false, 26000, AvatarConfigurationBase.MAN);
            AddComponent("eyebrows", "26", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("eyebrows", "28", false, 28000, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "32", false, 30000, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "33", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyebrows", "27", false, 0, AvatarConfigurationBase.MAN);
            AddComponent("eyebrows", "29", false, 32000, AvatarConfigurationBase.MAN);
            AddComponent("eyebrows", "30", true, 0, AvatarConfigurationBase.MAN);

            // Eyes has 39 entries using ids "1" to "39". BOTH threes alternate with WOMAN-only
            // threes, and the WOMAN-only "9" is false with 0 in the middle of the list. Later,
            // "37" is a single WOMAN-only entry followed by BOTH "31" and "25", so that group
            // holds three false entries before the true entry "26". The list ends with two false
            // entries, "33" and "39", both at 45000.
            AddComponent("eyes", "8", false, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "5", false, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "15", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "10", false, 700, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "2", false, 1400, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "11", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "1", false, 2500, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "3", false, 4000, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "13", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "4", false, 5000, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "12", false, 7000, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "14", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "9", false, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("eyes", "16", false, 8000, AvatarConfigurationBase.WOMAN);
            AddComponent("eyes", "6", true, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("eyes", "17", false, 9500, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "18", false, 12000, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "19", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "21", false, 14000, AvatarConfigurationBase.BOTH);        
            AddComponent("eyes", "22", false, 16000, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "23", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "7", false, 17000, AvatarConfigurationBase.WOMAN);
            AddComponent("eyes", "20", false, 18000, AvatarConfigurationBase.WOMAN);
            AddComponent("eyes", "36", true, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("eyes", "34", false, 19000, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "35", false, 22000, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "27", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "37", false, 25000, AvatarConfigurationBase.WOMAN);
            AddComponent("eyes", "31", false, 27000, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "25", false, 29000, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "26", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "38", false, 31000, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "28", false, 33000, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "29", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "30", false, 35000, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "24", false, 40000, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "32", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("eyes", "33", false, 45000, AvatarConfigurationBase.BOTH);            
            AddComponent("eyes", "39", false, 45000, AvatarConfigurationBase.WOMAN);

            // Glasses has 23 entries using ids "1" to "23". BOTH threes surround a single
            // WOMAN-only three made of "12", "18" and "13". The list ends with two false entries,
            // "3" at 45000 and "23" at 50000, that are not followed by a true entry.
            AddComponent("glasses", "1", false, 7000, AvatarConfigurationBase.BOTH);
            AddComponent("glasses", "2", false, 9500, AvatarConfigurationBase.BOTH);
            AddComponent("glasses", "4", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("glasses", "22", false, 11000, AvatarConfigurationBase.BOTH);
            AddComponent("glasses", "5", false, 18000, AvatarConfigurationBase.BOTH);
            AddComponent("glasses", "7", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("glasses", "8", false, 20000, AvatarConfigurationBase.BOTH);
            AddComponent("glasses", "9", false, 23000, AvatarConfigurationBase.BOTH);
            AddComponent("glasses", "10", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("glasses", "11", false, 24000, AvatarConfigurationBase.BOTH);
            AddComponent("glasses", "16", false, 26000, AvatarConfigurationBase.BOTH);
            AddComponent("glasses", "17", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("glasses", "19", false, 29000, AvatarConfigurationBase.BOTH);
            AddComponent("glasses", "20", false, 32000, AvatarConfigurationBase.BOTH);
            AddComponent("glasses", "21", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("glasses", "12", false, 33000, AvatarConfigurationBase.WOMAN);
            AddComponent("glasses", "18", false, 34000, AvatarConfigurationBase.WOMAN);
            AddComponent("glasses", "13", true, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("glasses", "6", false, 35000, AvatarConfigurationBase.BOTH);
            AddComponent("glasses", "14", false, 40000, AvatarConfigurationBase.BOTH);
            AddComponent("glasses", "15", true, 6000, AvatarConfigurationBase.BOTH);
            AddComponent("glasses", "3", false, 45000, AvatarConfigurationBase.BOTH);
            AddComponent("glasses", "23", false, 50000, AvatarConfigurationBase.BOTH);

            // Baseclothes is split by gender with no BOTH entries. This MAN-only run opens with
            // "1" and "3" at 0, then keeps the threes through the true entry "12". It then adds
            // "13" and "4" at 21000 and 24000 without a closing true entry.
            AddComponent("baseclothes", "1", false, 0, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "3", false, 0, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "2", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "5", false, 1200, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "14", false, 4000, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "6", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "7", false, 7500, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "8", false, 10000, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "9", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "10", false, 12000, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "11", false, 18000, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "12", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "13", false, 21000, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "4", false, 24000, AvatarConfigurationBase.MAN);
            // A MAN-only false entry at 0, placed after the rising values of the run above and
            // ahead of the 80000 block.
            AddComponent("baseclothes", "53", false, 0, AvatarConfigurationBase.MAN);
            // Ten consecutive MAN-only entries, "30" to "39", are all false at 80000, the largest
            // fourth argument anywhere in the file. They share every argument except the id.
            AddComponent("baseclothes", "30", false, 80000, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "31", false, 80000, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "32", false, 80000, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "33", false, 80000, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "34", false, 80000, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "35", false, 80000, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "36", false, 80000, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "37", false, 80000, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "38", false, 80000, AvatarConfigurationBase.MAN);
            AddComponent("baseclothes", "39", false, 80000, AvatarConfigurationBase.MAN);
            // The WOMAN-only run follows the same opening shape as the MAN-only one: two false
            // entries at 0, "15" and "16", then the true entry "17". The call for "18" spans two
            // lines, but its arguments are the same kind as those of its neighbours.
            AddComponent("baseclothes", "15", false, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "16", false, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "17", true, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "18", false, 9000
                , AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "24", false, 15000, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "19", true, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "26", false, 21000, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "21", false, 25000, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "25", true, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "20", false, 28000, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "27", false, 35000, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "28", true, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "29", false, 39000, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "23", false, 45000, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "22", true, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "42", false, 40000, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "40", false, 45000, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "41", true, 0, AvatarConfigurationBase.WOMAN);
            // "54" is false with 0 and is followed directly by the true entry "55", a group of two
            // rather than three. "56" then sits alone at 60000 before the 80000 block.
            AddComponent("baseclothes", "54", false, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "55", true, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "56", false, 60000, AvatarConfigurationBase.WOMAN);
            // Ten consecutive WOMAN-only entries, "43" to "52", all false at 80000. They mirror
            // the MAN-only block "30" to "39" in size and value.
            AddComponent("baseclothes", "43", false, 80000, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "44", false, 80000, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "45", false, 80000, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "46", false, 80000, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "47", false, 80000, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "48", false, 80000, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "49", false, 80000, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "50", false, 80000, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "51", false, 80000, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "52", false, 80000, AvatarConfigurationBase.WOMAN);
            
            // Two more false entries at 0, one per gender. The WOMAN-only one, "61", comes first
            // and the MAN-only "62" second.
            AddComponent("baseclothes", "61", false, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("baseclothes", "62", false, 0, AvatarConfigurationBase.MAN);

            // Every topclothes entry is MAN-only or WOMAN-only, and none uses BOTH. The MAN-only
            // run opens with five false entries, "5" through "7", before its first true entry
            // "13". Two of those entries share 6000, so this opening does not follow the
            // two-then-one rhythm.
            AddComponent("topclothes", "5", false, 6000, AvatarConfigurationBase.MAN);
            AddComponent("topclothes", "1", false, 6000, AvatarConfigurationBase.MAN);
            AddComponent("topclothes", "30", false, 7000, AvatarConfigurationBase.MAN);
            AddComponent("topclothes", "4", false, 8000, AvatarConfigurationBase.MAN);
            AddComponent("topclothes", "7", false, 9000, AvatarConfigurationBase.MAN);
            AddComponent("topclothes", "13", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("topclothes", "12", false, 10500, AvatarConfigurationBase.MAN);
            AddComponent("topclothes", "9", false, 11000, AvatarConfigurationBase.MAN);
            AddComponent("topclothes", "6", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("topclothes", "11", false, 16000, AvatarConfigurationBase.MAN);
            AddComponent("topclothes", "3", false, 22000, AvatarConfigurationBase.MAN);
            AddComponent("topclothes", "2", false, 26000, AvatarConfigurationBase.MAN);
            AddComponent("topclothes", "10", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("topclothes", "8", false, 35000, AvatarConfigurationBase.MAN);

            // These are the first entries that pass a sixth argument of type List<string>, each
            // holding the single string "baseclothes", which is a name registered in
            // DefineCategories. What the list does is up to AddComponent. The three MAN-only
            // entries here open with the true entry "27" rather than ending with it.
            AddComponent("topclothes", "27", true, 0, AvatarConfigurationBase.MAN, new List<string> { "baseclothes" });
            AddComponent("topclothes", "26", false, 42000, AvatarConfigurationBase.MAN, new List<string> { "baseclothes" });
            AddComponent("topclothes", "28", false, 50000, AvatarConfigurationBase.MAN, new List<string> { "baseclothes" });
            // The WOMAN-only run starts at 1000 and then keeps strict two-false-one-true groups
            // through "20". None of these calls passes a list.
            AddComponent("topclothes", "25", false, 1000, AvatarConfigurationBase.WOMAN);
            AddComponent("topclothes", "17", false, 4500, AvatarConfigurationBase.WOMAN);
            AddComponent("topclothes", "23", true, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("topclothes", "24", false, 7800, AvatarConfigurationBase.WOMAN);
            AddComponent("topclothes", "22", false, 11000, AvatarConfigurationBase.WOMAN);
            AddComponent("topclothes", "14", true, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("topclothes", "15", false, 16000, AvatarConfigurationBase.WOMAN);
            AddComponent("topclothes", "16", false, 22000, AvatarConfigurationBase.WOMAN);
            AddComponent("topclothes", "19", true, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("topclothes", "21", false, 35000, AvatarConfigurationBase.WOMAN);
            AddComponent("topclothes", "18", false, 45000, AvatarConfigurationBase.WOMAN);
            AddComponent("topclothes", "20", true, 0, AvatarConfigurationBase.WOMAN);
            // Eight more entries carry the "baseclothes" list, alternating in gender pairs: "29"
            // WOMAN-only, "31" and "32" MAN-only, "33" and "34" WOMAN-only, then "35" MAN-only and
            // "36" WOMAN-only. The last two are false with 0, so each gender gets one zero-valued
            // list entry.
            AddComponent("topclothes", "29", false, 45000, AvatarConfigurationBase.WOMAN, new List<string> { "baseclothes" });
            AddComponent("topclothes", "31", false, 60000, AvatarConfigurationBase.MAN, new List<string> { "baseclothes" });
            AddComponent("topclothes", "32", false, 60000, AvatarConfigurationBase.MAN, new List<string> { "baseclothes" });
            AddComponent("topclothes", "33", false, 60000, AvatarConfigurationBase.WOMAN, new List<string> { "baseclothes" });
            AddComponent("topclothes", "34", false, 60000, AvatarConfigurationBase.WOMAN, new List<string> { "baseclothes" });
            AddComponent("topclothes", "35", false, 0, AvatarConfigurationBase.MAN, new List<string> { "baseclothes" });
            AddComponent("topclothes", "36", false, 0, AvatarConfigurationBase.WOMAN, new List<string> { "baseclothes" });

            // Misc has 24 entries, all BOTH, with ids "1" to "24" in numeric order and a strict
            // two-false-one-true rhythm. The last group ends on the true entry "24". False values
            // never fall from one entry to the next, and several neighbours share a value, such as
            // the four entries "13" through "17" that are false at 50000.
            AddComponent("misc", "1", false, 15000, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "2", false, 25000, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "3", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "4", false, 30000, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "5", false, 32000, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "6", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "7", false, 37000, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "8", false, 40000, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "9", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "10", false, 40000, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "11", false, 45000, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "12", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "13", false, 50000, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "14", false, 50000, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "15", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "16", false, 50000, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "17", false, 50000, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "18", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "19", false, 60000, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "20", false, 60000, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "21", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "22", false, 60000, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "23", false, 60000, AvatarConfigurationBase.BOTH);
            AddComponent("misc", "24", true, 0, AvatarConfigurationBase.BOTH);

            // Moustache has 20 entries using ids "1" to "20", all MAN-only, like beard. It opens
            // at 8000 rather than 0. The list ends with two false entries, "19" and "20", that are
            // not followed by a true entry.
            AddComponent("moustache", "9", false, 8000, AvatarConfigurationBase.MAN);
            AddComponent("moustache", "3", false, 10000, AvatarConfigurationBase.MAN);
            AddComponent("moustache", "12", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("moustache", "2", false, 11000, AvatarConfigurationBase.MAN);
            AddComponent("moustache", "4", false, 12000, AvatarConfigurationBase.MAN);
            AddComponent("moustache", "5", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("moustache", "6", false, 14000, AvatarConfigurationBase.MAN);
            AddComponent("moustache", "7", false, 16000, AvatarConfigurationBase.MAN);
            AddComponent("moustache", "10", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("moustache", "11", false, 17000, AvatarConfigurationBase.MAN);
            AddComponent("moustache", "13", false, 19500, AvatarConfigurationBase.MAN);
            AddComponent("moustache", "14", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("moustache", "15", false, 21000, AvatarConfigurationBase.MAN);
            AddComponent("moustache", "1", false, 23000, AvatarConfigurationBase.MAN);
            AddComponent("moustache", "16", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("moustache", "17", false, 25000, AvatarConfigurationBase.MAN);
            AddComponent("moustache", "8", false, 27000, AvatarConfigurationBase.MAN);
            AddComponent("moustache", "18", true, 0, AvatarConfigurationBase.MAN);
            AddComponent("moustache", "19", false, 29000, AvatarConfigurationBase.MAN);
            AddComponent("moustache", "20", false, 30000, AvatarConfigurationBase.MAN);

            // Mouth has 39 entries using ids "1" to "39". It opens with "1" and "30" at 0,
            // matching the true flag given to mouth in DefineCategories. Full WOMAN-only threes
            // alternate with BOTH threes, and a single WOMAN-only entry, "39" at 60000, comes
            // last.
            AddComponent("mouth", "1", false, 0, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "30", false, 0, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "3", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "2", false, 800, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "4", false, 1500, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "5", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "6", false, 2200, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "7", false, 3400, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "8", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "10", false, 3900, AvatarConfigurationBase.WOMAN);
            AddComponent("mouth", "11", false, 4500, AvatarConfigurationBase.WOMAN);
            AddComponent("mouth", "12", true, 0, AvatarConfigurationBase.WOMAN);            
            AddComponent("mouth", "19", false, 6000, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "20", false, 8700, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "21", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "13", false, 9900, AvatarConfigurationBase.WOMAN);
            AddComponent("mouth", "14", false, 11500, AvatarConfigurationBase.WOMAN);
            AddComponent("mouth", "15", true, 0, AvatarConfigurationBase.WOMAN);
            AddComponent("mouth", "22", false, 14000, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "24", false, 16000, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "25", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "16", false, 18000, AvatarConfigurationBase.WOMAN);
            // "17" carries 12000 even though it follows "16" at 18000, so false values in this
            // category do not rise strictly.
            AddComponent("mouth", "17", false, 12000, AvatarConfigurationBase.WOMAN);
            AddComponent("mouth", "18", true, 0, AvatarConfigurationBase.WOMAN);          
            AddComponent("mouth", "26", false, 26000, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "27", false, 29000, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "28", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "29", false, 31000, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "9", false, 32000, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "31", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "32", false, 34000, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "33", false, 36000, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "34", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "23", false, 37000, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "36", false, 38000, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "37", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "38", false, 39000, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "35", false, 40000, AvatarConfigurationBase.BOTH);
            AddComponent("mouth", "39", false, 60000, AvatarConfigurationBase.WOMAN);

            // Mouthfeature has eight entries, all BOTH, with false values rising from 9000 to
            // 35000. After the true entry "4", the list ends with the two false entries "5" and
            // "1".
            AddComponent("mouthfeature", "8", false, 9000, AvatarConfigurationBase.BOTH);
            AddComponent("mouthfeature", "7", false, 14000, AvatarConfigurationBase.BOTH);
            AddComponent("mouthfeature", "2", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("mouthfeature", "6", false, 18000, AvatarConfigurationBase.BOTH);
            AddComponent("mouthfeature", "3", false, 25000, AvatarConfigurationBase.BOTH);
            AddComponent("mouthfeature", "4", true, 0, AvatarConfigurationBase.BOTH); 
            AddComponent("mouthfeature", "5", false, 30000, AvatarConfigurationBase.BOTH); 
            AddComponent("mouthfeature", "1", false, 35000, AvatarConfigurationBase.BOTH); 

            // Neckpiece has 16 entries using ids "1" to "16". BOTH threes run through the true
            // entry "16". After that come the WOMAN-only "13" and "14" and the BOTH "6" and "15",
            // four false entries with no closing true entry.
            AddComponent("neckpiece", "1", false, 6000, AvatarConfigurationBase.BOTH);
            AddComponent("neckpiece", "2", false, 8000, AvatarConfigurationBase.BOTH);
            AddComponent("neckpiece", "3", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("neckpiece", "4", false, 11000, AvatarConfigurationBase.BOTH);
            AddComponent("neckpiece", "5", false, 13500, AvatarConfigurationBase.BOTH);
            AddComponent("neckpiece", "7", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("neckpiece", "8", false, 15000, AvatarConfigurationBase.BOTH);
            AddComponent("neckpiece", "9", false, 20000, AvatarConfigurationBase.BOTH);
            AddComponent("neckpiece", "10", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("neckpiece", "11", false, 24000, AvatarConfigurationBase.BOTH);
            AddComponent("neckpiece", "12", false, 28000, AvatarConfigurationBase.BOTH);
            AddComponent("neckpiece", "16", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("neckpiece", "13", false, 30000, AvatarConfigurationBase.WOMAN);
            AddComponent("neckpiece", "14", false, 33000, AvatarConfigurationBase.WOMAN);
            AddComponent("neckpiece", "6", false, 35000, AvatarConfigurationBase.BOTH);
            AddComponent("neckpiece", "15", false, 40000, AvatarConfigurationBase.BOTH);

            // Nose has 25 entries, all BOTH, using ids "1" to "25". Besides "4", entry "3" is also
            // false with 0 even though it follows "2" at 600, so zero values appear twice in the
            // opening groups. The list ends with "24" and "25", both false at 60000.
            AddComponent("nose", "4", false, 0, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "5", false, 200, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "1", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "2", false, 600, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "3", false, 0, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "6", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "7", false, 2800, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "8", false, 4600, AvatarConfigurationBase.BOTH);
			AddComponent("nose", "9", true, 0, AvatarConfigurationBase.BOTH);
			AddComponent("nose", "10", false, 8000, AvatarConfigurationBase.BOTH);
			AddComponent("nose", "11", false, 11000, AvatarConfigurationBase.BOTH);
			AddComponent("nose", "12", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "23", false, 14000, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "17", false, 17000, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "16", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "13", false, 19500, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "18", false, 22000, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "19", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "20", false, 24000, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "21", false, 28000, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "22", true, 0, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "14", false, 30000, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "15", false, 35000, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "24", false, 60000, AvatarConfigurationBase.BOTH);
            AddComponent("nose", "25", false, 60000, AvatarConfigurationBase.BOTH);
            
            // The only background component: a BOTH entry, false with 0. This fits the opening
            // pattern of the other true-flagged categories.
            AddComponent("background", "1", false, 0, AvatarConfigurationBase.BOTH);

        }

        /// <summary>
        /// Fills seven palettes keyed by uppercase strings: SKIN, HAIR, EYES, OBJECTS, LIPS, MAKEUP
        /// and BACKGROUND. Each palette gets exactly 25 AddColor calls, for 175 in all. Every
        /// AvatarColor is built from three integer literals between 0 and 255. Each call passes
        /// only the key and a colour, with no index, so an entry's position within its palette is
        /// set solely by the order of these calls. Inserting or removing a call therefore shifts
        /// every later entry under that key.
        /// </summary>
        public override void DefineColors()
        {
            // SKIN palette, 25 entries. Its third entry, (239, 170, 124), is repeated as a
            // separate AvatarColor under LIPS and MAKEUP, and its last entry, (59, 130, 227), is
            // repeated under LIPS.
            AddColor("SKIN", new AvatarColor(255, 233, 205));
            AddColor("SKIN", new AvatarColor(255, 203, 156));
			AddColor("SKIN", new AvatarColor(239, 170, 124));
			AddColor("SKIN", new AvatarColor(238, 174, 150));
			AddColor("SKIN", new AvatarColor(221, 150, 139));
			AddColor("SKIN", new AvatarColor(255, 239, 189));
			AddColor("SKIN", new AvatarColor(252, 215, 140));
			AddColor("SKIN", new AvatarColor(250, 186, 110));
			AddColor("SKIN", new AvatarColor(223, 174, 108));
			AddColor("SKIN", new AvatarColor(195, 153, 107));
			AddColor("SKIN", new AvatarColor(190, 121, 66));
			AddColor("SKIN", new AvatarColor(157, 93, 45));
			AddColor("SKIN", new AvatarColor(94, 46, 11));
			AddColor("SKIN", new AvatarColor(93, 94, 96));
			AddColor("SKIN", new AvatarColor(154, 132, 121));
			AddColor("SKIN", new AvatarColor(253, 226, 225));
			AddColor("SKIN", new AvatarColor(254, 177, 174));
			AddColor("SKIN", new AvatarColor(232, 97, 90));
			AddColor("SKIN", new AvatarColor(227, 130, 96));
			AddColor("SKIN", new AvatarColor(173, 153, 173));
			AddColor("SKIN", new AvatarColor(237, 229, 166));
			AddColor("SKIN", new AvatarColor(182, 192, 72));
			AddColor("SKIN", new AvatarColor(179, 237, 166));
			AddColor("SKIN", new AvatarColor(125, 208, 197));
			AddColor("SKIN", new AvatarColor(59, 130, 227));
			
            // HAIR palette, 25 entries. Its third entry, (88, 69, 67), appears again under MAKEUP,
            // built as a separate AvatarColor.
            AddColor("HAIR", new AvatarColor(25, 11, 3));
			AddColor("HAIR", new AvatarColor(51, 64, 69));
			AddColor("HAIR", new AvatarColor(88, 69, 67));
			AddColor("HAIR", new AvatarColor(120, 100, 81));
			AddColor("HAIR", new AvatarColor(176, 147, 119));
			AddColor("HAIR", new AvatarColor(55, 41, 33));
			AddColor("HAIR", new AvatarColor(87, 58, 23));
			AddColor("HAIR", new AvatarColor(147, 96, 55));
			AddColor("HAIR", new AvatarColor(180, 135, 72));
			AddColor("HAIR", new AvatarColor(230, 200, 129));
			AddColor("HAIR", new AvatarColor(110, 55, 41));
			AddColor("HAIR", new AvatarColor(154, 66, 22));
			AddColor("HAIR", new AvatarColor(183, 105, 37));
			AddColor("HAIR", new AvatarColor(217, 150, 86));
			AddColor("HAIR", new AvatarColor(228, 139, 64));
			AddColor("HAIR", new AvatarColor(103, 191, 216));
			AddColor("HAIR", new AvatarColor(108, 197, 121));
			AddColor("HAIR", new AvatarColor(188, 176, 122));
			AddColor("HAIR", new AvatarColor(255, 244, 180));
			AddColor("HAIR", new AvatarColor(238, 238, 219));
			AddColor("HAIR", new AvatarColor(255, 150, 114));
			AddColor("HAIR", new AvatarColor(204, 65, 65));
			AddColor("HAIR", new AvatarColor(246, 108, 125));
			AddColor("HAIR", new AvatarColor(217, 157, 212));
			AddColor("HAIR", new AvatarColor(174, 184, 187));
			
            // EYES palette, 25 entries. Its first entry, (44, 44, 44), also opens OBJECTS and
            // MAKEUP and appears in LIPS. (74, 144, 6) recurs under OBJECTS and LIPS, and (253,
            // 58, 58) recurs under LIPS. Each repeat is a new AvatarColor instance built from the
            // same three values.
            AddColor("EYES", new AvatarColor(44, 44, 44));
			AddColor("EYES", new AvatarColor(100, 48, 5));
			AddColor("EYES", new AvatarColor(185, 101, 33));
			AddColor("EYES", new AvatarColor(254, 129, 27));
			AddColor("EYES", new AvatarColor(255, 217, 0));
			AddColor("EYES", new AvatarColor(44, 88, 1));
			AddColor("EYES", new AvatarColor(74, 144, 6));
			AddColor("EYES", new AvatarColor(130, 224, 83));
			AddColor("EYES", new AvatarColor(87, 253, 196));
			AddColor("EYES", new AvatarColor(0, 184, 143));
			AddColor("EYES", new AvatarColor(52, 1, 166));
			AddColor("EYES", new AvatarColor(0, 90, 254));
			AddColor("EYES", new AvatarColor(88, 147, 255));
			AddColor("EYES", new AvatarColor(88, 229, 255));
			AddColor("EYES", new AvatarColor(113, 165, 147));
			AddColor("EYES", new AvatarColor(82, 1, 164));
			AddColor("EYES", new AvatarColor(186, 88, 255));
			AddColor("EYES", new AvatarColor(128, 111, 165));
			AddColor("EYES", new AvatarColor(197, 197, 197));
			AddColor("EYES", new AvatarColor(101, 101, 101));
			AddColor("EYES", new AvatarColor(253, 58, 58));
			AddColor("EYES", new AvatarColor(253, 168, 168));
			AddColor("EYES", new AvatarColor(255, 108, 146));
			AddColor("EYES", new AvatarColor(218, 38, 85));
			AddColor("EYES", new AvatarColor(182, 0, 103));
			
            // OBJECTS palette, 25 entries. It shares (44, 44, 44) and (121, 123, 124) with LIPS
            // and MAKEUP. Its (255, 255, 255) entry also appears third under BACKGROUND.
            AddColor("OBJECTS", new AvatarColor(44, 44, 44));
			AddColor("OBJECTS", new AvatarColor(121, 123, 124));
			AddColor("OBJECTS", new AvatarColor(218, 221, 222));
			AddColor("OBJECTS", new AvatarColor(255, 255, 255));
			AddColor("OBJECTS", new AvatarColor(185, 178, 152));
			AddColor("OBJECTS", new AvatarColor(167, 1, 40));
			AddColor("OBJECTS", new AvatarColor(238, 49, 35));
			AddColor("OBJECTS", new AvatarColor(247, 132, 39));
			AddColor("OBJECTS", new AvatarColor(198, 151, 84));
			AddColor("OBJECTS", new AvatarColor(155, 79, 17));
			AddColor("OBJECTS", new AvatarColor(23, 90, 2));
			AddColor("OBJECTS", new AvatarColor(74, 144, 6));
			AddColor("OBJECTS", new AvatarColor(189, 216, 40));
			AddColor("OBJECTS", new AvatarColor(145, 143, 0));
			AddColor("OBJECTS", new AvatarColor(253, 223, 65));
			AddColor("OBJECTS", new AvatarColor(65, 71, 139));
			AddColor("OBJECTS", new AvatarColor(51, 133, 198));
			AddColor("OBJECTS", new AvatarColor(41, 165, 177));
			AddColor("OBJECTS", new AvatarColor(133, 204, 214));
			AddColor("OBJECTS", new AvatarColor(88, 248, 193));            
			AddColor("OBJECTS", new AvatarColor(90, 32, 72));
			AddColor("OBJECTS", new AvatarColor(175, 129, 207));
			AddColor("OBJECTS", new AvatarColor(235, 162, 190));
			AddColor("OBJECTS", new AvatarColor(232, 95, 130));
			AddColor("OBJECTS", new AvatarColor(243, 79, 79));
			
            // LIPS palette, 25 entries. More of its values are shared than in any other palette,
            // for example (107, 55, 25) and (191, 114, 67), which MAKEUP also lists. The order
            // differs between the two lists, so the same colour sits at different positions in
            // each palette.
            AddColor("LIPS", new AvatarColor(107, 55, 25));
			AddColor("LIPS", new AvatarColor(156, 123, 95));
			AddColor("LIPS", new AvatarColor(191, 114, 67));
			AddColor("LIPS", new AvatarColor(225, 138, 86));
			AddColor("LIPS", new AvatarColor(239, 170, 124));
			AddColor("LIPS", new AvatarColor(127, 19, 16));
			AddColor("LIPS", new AvatarColor(191, 56, 51));
			AddColor("LIPS", new AvatarColor(253, 58, 58));
			AddColor("LIPS", new AvatarColor(240, 121, 102));
			AddColor("LIPS", new AvatarColor(253, 139, 127));
			AddColor("LIPS", new AvatarColor(125, 35, 70));
			AddColor("LIPS", new AvatarColor(142, 67, 80));
			AddColor("LIPS", new AvatarColor(171, 97, 111));
			AddColor("LIPS", new AvatarColor(217, 120, 131));
			AddColor("LIPS", new AvatarColor(242, 140, 162));
			AddColor("LIPS", new AvatarColor(157, 10, 55));
			AddColor("LIPS", new AvatarColor(208, 62, 106));
			AddColor("LIPS", new AvatarColor(253, 59, 109));
			AddColor("LIPS", new AvatarColor(202, 92, 170));
			AddColor("LIPS", new AvatarColor(121, 123, 124));
			AddColor("LIPS", new AvatarColor(44, 44, 44));
			AddColor("LIPS", new AvatarColor(59, 130, 227));
			AddColor("LIPS", new AvatarColor(74, 144, 6));
            AddColor("LIPS", new AvatarColor(255, 168, 0));
            AddColor("LIPS", new AvatarColor(239, 102, 2));
            
            // MAKEUP palette, 25 entries. It opens with the same two values as OBJECTS, (44, 44,
            // 44) then (121, 123, 124), but diverges from the third entry on.
            AddColor("MAKEUP", new AvatarColor(44, 44, 44));
            AddColor("MAKEUP", new AvatarColor(121, 123, 124));
            AddColor("MAKEUP", new AvatarColor(146, 104, 146));
            AddColor("MAKEUP", new AvatarColor(139, 57, 132));
            AddColor("MAKEUP", new AvatarColor(253, 59, 109));
            AddColor("MAKEUP", new AvatarColor(41, 61, 71));
            AddColor("MAKEUP", new AvatarColor(80, 110, 148));
            AddColor("MAKEUP", new AvatarColor(94, 129, 148));
            AddColor("MAKEUP", new AvatarColor(92, 153, 243));
            AddColor("MAKEUP", new AvatarColor(106, 173, 164));
            AddColor("MAKEUP", new AvatarColor(254, 129, 27));
            AddColor("MAKEUP", new AvatarColor(247, 190, 77));
            AddColor("MAKEUP", new AvatarColor(159, 147, 19));
            AddColor("MAKEUP", new AvatarColor(130, 188, 122));
            AddColor("MAKEUP", new AvatarColor(81, 126, 65));
            AddColor("MAKEUP", new AvatarColor(124, 27, 4));
            AddColor("MAKEUP", new AvatarColor(206, 75, 45));
            AddColor("MAKEUP", new AvatarColor(245, 171, 180));
            AddColor("MAKEUP", new AvatarColor(120, 95, 92));
            AddColor("MAKEUP", new AvatarColor(88, 69, 67));
            AddColor("MAKEUP", new AvatarColor(107, 55, 25));
            AddColor("MAKEUP", new AvatarColor(191, 114, 67));
            AddColor("MAKEUP", new AvatarColor(239, 170, 124));
            AddColor("MAKEUP", new AvatarColor(198, 142, 80));
            AddColor("MAKEUP", new AvatarColor(191, 158, 124));

            // BACKGROUND palette, 25 entries. Its first three entries step through three
            // equal-component values, (43, 43, 43), (163, 162, 162) and (255, 255, 255), before
            // the mixed values that follow.
            AddColor("BACKGROUND", new AvatarColor(43, 43, 43));
            AddColor("BACKGROUND", new AvatarColor(163, 162, 162));
            AddColor("BACKGROUND", new AvatarColor(255, 255, 255));
			AddColor("BACKGROUND", new AvatarColor(253, 242, 149));
			AddColor("BACKGROUND", new AvatarColor(254, 196, 104));
			AddColor("BACKGROUND", new AvatarColor(245, 124, 58));
			AddColor("BACKGROUND", new AvatarColor(252, 187, 166));
			AddColor("BACKGROUND", new AvatarColor(252, 153, 153));
			AddColor("BACKGROUND", new AvatarColor(246, 88, 88));
			AddColor("BACKGROUND", new AvatarColor(152, 49, 66));
			AddColor("BACKGROUND", new AvatarColor(245, 189, 205));
			AddColor("BACKGROUND", new AvatarColor(250, 133, 165));
			AddColor("BACKGROUND", new AvatarColor(214, 95, 193));
			AddColor("BACKGROUND", new AvatarColor(190, 160, 199));
			AddColor("BACKGROUND", new AvatarColor(141, 88, 219));
			AddColor("BACKGROUND", new AvatarColor(91, 118, 235));
			AddColor("BACKGROUND", new AvatarColor(89, 182, 236));
			AddColor("BACKGROUND", new AvatarColor(121, 226, 236));
			AddColor("BACKGROUND", new AvatarColor(134, 234, 209));
			AddColor("BACKGROUND", new AvatarColor(111, 212, 137));
			AddColor("BACKGROUND", new AvatarColor(173, 217, 120));
			AddColor("BACKGROUND", new AvatarColor(213, 239, 132));
			AddColor("BACKGROUND", new AvatarColor(211, 190, 89));
			AddColor("BACKGROUND", new AvatarColor(191, 153, 107));
			AddColor("BACKGROUND", new AvatarColor(119, 87, 49));
        }
    }
}
