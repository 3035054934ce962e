/*
 * Returns the game's UI text by looking up I2 Localization terms in one of two LanguageSource
 * components. Each component is loaded once from a Resources prefab and then kept in a static
 * field. Get, GetOrRaw and GameGet are the lookup entry points. Every nested class is a set of
 * static properties that pass a fixed "Category/Key" term to Get, or to GameGet in Custom and
 * BubblesGame, so no text is cached and each read asks the source again. GameTitle picks a title
 * term from a zone's predicates, GetPhrase builds a Phrases term from a name at run time, and the
 * Vars extension fills %name% placeholders in a looked-up text.
 */
using System;
using UnityEngine;
using I2.Loc;
using System.Collections.Generic;
using CoreNS;

namespace CoreNS
{
	/// <summary>
	/// Trans is static and is never instantiated. The nested classes below are indented less than
	/// its own members, but they still sit inside its braces, so callers reach them as
	/// Trans.Buttons, Trans.Games and so on. Inside Trans they can also be named unqualified;
	/// GameTitle still writes Trans.Games in full.
	/// </summary>
	public static class Trans
	{
        /// <summary>
        /// Holds the LanguageSource taken from the I2Languages prefab. It stays null until the
        /// first GetSource call and is reused after that by Get, GetOrRaw, GetPhrase and every
        /// property that goes through Get.
        /// </summary>
        static LanguageSource source;
        /// <summary>
        /// A separate cache for the I2Game prefab, read only through GameGet. The two tables never
        /// mix: a term missing from one is not looked up in the other.
        /// </summary>
        static LanguageSource gameSource;
        /// <summary>
        /// Loads lazily. The first call pays for Resources.Load and GetComponent, and later calls
        /// return the field as it is. Callers never see the load, because Get and GetOrRaw both
        /// start here.
        /// </summary>
        private static LanguageSource GetSource()
        {
            // This null test is what limits loading to once. If the prefab had no LanguageSource,
            // GetComponent would give null, the field would stay null, and every later call would
            // repeat the load.
            if (source == null)
            {
                // Resources.Load looks for an asset named I2Languages in any Resources folder and
                // returns the prefab asset itself, not a scene instance. If there is no such asset
                // it returns null, and the GetComponent call on the next line throws a
                // NullReferenceException.
                var loc = Resources.Load<GameObject>("I2Languages");
                // The component is read directly off the prefab asset, so lookups use the asset's
                // data and nothing is instantiated into a scene.
                source = loc.GetComponent<LanguageSource>();
                
            }
            // Every Trans.Get call ends here, so every nested-class property does too, except
            // those in Custom and BubblesGame.
            return source;
        }
        /// <summary>
        /// Uses the same lazy pattern as GetSource, pointed at the I2Game prefab and the gameSource
        /// field. The two loaders share no state, so the first GameGet call triggers its own load
        /// even after GetSource has run.
        /// </summary>
        private static LanguageSource GetGameSource()
        {
            if (gameSource == null)
            {
                // Needs an asset named I2Game under a Resources folder. If the asset is missing,
                // Load returns null and the following line throws.
                var loc = Resources.Load<GameObject>("I2Game");
                gameSource = loc.GetComponent<LanguageSource>();
                
            }
            // Only GameGet reaches this method, and only the Custom and BubblesGame properties
            // call GameGet.
            return gameSource;
        }
		/// <summary>
		/// Maps a game zone to its translated title. It asks the zone's predicates in a fixed order
		/// and returns the first match through the Games properties, which amounts to a Trans.Get
		/// of a Games/... term. For a zone whose first true predicate is IsChess(), the result is
		/// Trans.Get("Games/CHESS_TITLE"). A null gameZone throws on the first predicate call.
		/// </summary>
		public static string GameTitle(IGameZone gameZone)
		{
			// Order matters only if a zone answers true to more than one predicate: the earliest
			// check wins. The chain stops at the first true result, so the later predicates are
			// not called for that zone.
			if (gameZone.Is8Ball())
            {
				// Reads Games, not Game_, so the title keys have the form Games/..., with a single
				// slash.
				return Trans.Games.POOL_8_BALL_TITLE;
			} else if (gameZone.Is9Ball()) { 
				// Nine-ball is checked only after eight-ball has answered false.
				return Trans.Games.POOL_9_BALL_TITLE;
			} else if (gameZone.IsCarambole()) {
				return Trans.Games.CARAMBOLE_TITLE;
			} else if (gameZone.IsCheckers()) {
				return Trans.Games.CHECKERS_TITLE;
			} else if (gameZone.IsChess()) {
				return Trans.Games.CHESS_TITLE;
			} else if (gameZone.IsConnect4()) {
				return Trans.Games.CONNECT_4_TITLE;
			} else if (gameZone.IsDominoes()) {
				return Trans.Games.DOMINOES_TITLE;
			} else if (gameZone.IsParchis()) {
				return Trans.Games.PARCHIS_TITLE;
			} else if (gameZone.IsBrisca()) {
				return Trans.Games.BRISCA_TITLE;
			} else if (gameZone.IsTute()) {
				return Trans.Games.TUTE_TITLE;
			}

			// This is the fallback when no predicate matches. It is a fixed literal returned
			// without any lookup, so it is the same in every language and never touches either
			// LanguageSource.
			return "Casualarena";
		}
        /// <summary>
        /// The main lookup against the I2Languages source. The term is a Category/Key path as used
        /// in every nested class, for example "Buttons/ACCEPT". The result is returned unchanged,
        /// so whatever the source gives for a missing or untranslated term reaches the caller as
        /// is.
        /// </summary>
        public static string Get(string t)
        {
            // GetSource loads the source on first use, so the first Get of a session also pays for
            // Resources.Load.
            return GetSource().GetTermTranslation(t);
        }
        /// <summary>
        /// Works like Get, but when the lookup gives the empty string it returns the key itself. An
        /// untranslated term therefore shows on screen as its key rather than as blank text. For
        /// example, if "Labels/NICK" has no text, the result is "Labels/NICK".
        /// </summary>
        public static string GetOrRaw(string t)
        {
            string phrase = GetSource().GetTermTranslation(t);
            // The test is for string.Empty exactly. A null lookup result does not equal it, so
            // null is returned as null. With an empty key the empty result is returned unchanged.
            if (phrase == string.Empty && t != string.Empty)
            {
                // The fallback is the whole key, Category/ prefix included; for example, an
                // untranslated "Chat/TYPE_HERE" comes back as "Chat/TYPE_HERE".
                phrase = t;
            }
            return phrase;
        }
      
        /// <summary>
        /// Looks up the term in the I2Game source instead of I2Languages. The same term text can
        /// resolve differently, or not at all, depending on which source is asked. Custom and
        /// BubblesGame read through here.
        /// </summary>
        public static string GameGet(string t)
        {
            // There is no raw-key fallback as in GetOrRaw; the source's result is passed through
            // unchanged.
            return GetGameSource().GetTermTranslation(t);
        }

        // Generate language variable replacements
        public static string Vars(this string phrase, Dictionary<string, string> words)
        {
            // Vars is an extension on string, so a call reads Trans.Get(key).Vars(words). Entries
            // are applied one after another in the dictionary's enumeration order, each key
            // wrapped in percent signs. For example, "%nick% won %coins% chips" with nick=Player1
            // and coins=250 becomes "Player1 won 250 chips". A null words argument throws at this
            // loop; an empty dictionary returns the phrase untouched.
            foreach (KeyValuePair<string, string> entry in words)
            {
                // string.Replace replaces every occurrence and matches case-sensitively, so a key
                // "nick" leaves %NICK% alone. A null value removes the token. Each pass works on
                // the result of the previous one, so a value that contains another %key% token can
                // be replaced by a later entry. Tokens with no entry stay in the text. A null
                // phrase throws here whenever the dictionary has entries.
                phrase = phrase.Replace("%" + entry.Key + "%", entry.Value);
            }

            // Strings are immutable, so the caller's original text is never changed; the filled
            // copy is the return value.
            return phrase;
        }
        
        /// <summary>
        /// Forwards to TransHelper.TransDesign and returns its result unchanged. This is a separate
        /// path from the fixed Design properties below, which pass constant keys to Get.
        /// </summary>
        public static string TransDesign(IDesign design)
        {
            return TransHelper.TransDesign(design);
        }
        /// <summary>
        /// Builds a Phrases term at run time from the phrase's Name. A Name of "set_2_4" gives
        /// "Phrases/set_2_4", the same term the Phrases.set_2_4 property reads. A null phrase
        /// throws. A null Name concatenates as empty, so the lookup asks for "Phrases/".
        /// </summary>
        public static string GetPhrase(IPhrase phrase)
        {
            // Uses Get, so the lookup goes to the I2Languages source, and the result comes back
            // without GetOrRaw's key fallback.
            return Get("Phrases/" + phrase.Name);
        }


        /// <summary>
        /// Terms under the Avatarometer/ category, read from I2Languages. Each property calls
        /// Trans.Get on every read, so nothing is stored and the text follows whatever the source
        /// returns at that moment. Most *_category_title entries have namesakes in MiniSlots under
        /// MiniSlots/...; those are separate terms, so editing one set in the table leaves the
        /// other unchanged. CHECKOUT and SHARE also exist in Buttons with different keys.
        /// </summary>
        public static class Avatarometer
    {

        public static string avatar_save_success
        {
            get
            {
                // The property name matches the key suffix exactly, as it does for most members
                // here. Renaming the property does not change the lookup; only editing this string
                // does.
                return Trans.Get("Avatarometer/avatar_save_success");
            }
        }

        // background_category_title
        public static string background_category_title
        {
            get
            {
                // Only Avatarometer has a background category title. MiniSlots' otherwise matching
                // set has no background entry.
                return Trans.Get("Avatarometer/background_category_title");
            }
        }


        // baseclothes_category_title
        public static string baseclothes_category_title
        {
            get
            {
                // MiniSlots.baseclothes_category_title reads MiniSlots/baseclothes_category_title,
                // a different term from this one.
                return Trans.Get("Avatarometer/baseclothes_category_title");
            }
        }


        // beard_category_title
        public static string beard_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/beard_category_title");
            }
        }


        // body_category_title
        public static string body_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/body_category_title");
            }
        }


        // CHANGE_COLOR
        public static string CHANGE_COLOR
        {
            get
            {
                return Trans.Get("Avatarometer/CHANGE_COLOR");
            }
        }


        // CHECKOUT
        public static string CHECKOUT
        {
            get
            {
                // This is a different term from Buttons.CHECKOUT, which reads Buttons/CHECKOUT, so
                // the two can carry different text.
                return Trans.Get("Avatarometer/CHECKOUT");
            }
        }


        // cheekbones_category_title
        public static string cheekbones_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/cheekbones_category_title");
            }
        }


        // DOWNLOAD
        public static string DOWNLOAD
        {
            get
            {
                return Trans.Get("Avatarometer/DOWNLOAD");
            }
        }


        // earrings_category_title
        public static string earrings_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/earrings_category_title");
            }
        }


        // ears_category_title
        public static string ears_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/ears_category_title");
            }
        }


        // ErrorOnSavingImage
        public static string ErrorOnSavingImage
        {
            get
            {
                return Trans.Get("Avatarometer/ErrorOnSavingImage");
            }
        }


        // exit_notification_message
        public static string exit_notification_message
        {
            get
            {
                return Trans.Get("Avatarometer/exit_notification_message");
            }
        }


        // eyebrows_category_title
        public static string eyebrows_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/eyebrows_category_title");
            }
        }


        // eyefeature_category_title
        public static string eyefeature_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/eyefeature_category_title");
            }
        }


        // eyes_category_title
        public static string eyes_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/eyes_category_title");
            }
        }


        // forehead_category_title
        public static string forehead_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/forehead_category_title");
            }
        }


        // FREE
        public static string FREE
        {
            get
            {
                // VIP_Shop.FREE reads "VIP Shop/FREE", a separate term with the same property
                // name, and Settings.free is yet another key, in lower case.
                return Trans.Get("Avatarometer/FREE");
            }
        }


        // glasses_category_title
        public static string glasses_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/glasses_category_title");
            }
        }


        // hair_category_title
        public static string hair_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/hair_category_title");
            }
        }


        // head_category_title
        public static string head_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/head_category_title");
            }
        }


        // headpiece_category_title
        public static string headpiece_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/headpiece_category_title");
            }
        }


        // ImageOnBrowser
        public static string ImageOnBrowser
        {
            get
            {
                return Trans.Get("Avatarometer/ImageOnBrowser");
            }
        }


        // ImageSaved
        public static string ImageSaved
        {
            get
            {
                return Trans.Get("Avatarometer/ImageSaved");
            }
        }


        // misc_category_title
        public static string misc_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/misc_category_title");
            }
        }


        // moustache_category_title
        public static string moustache_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/moustache_category_title");
            }
        }


        // mouth_category_title
        public static string mouth_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/mouth_category_title");
            }
        }


        // mouthfeature_category_title
        public static string mouthfeature_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/mouthfeature_category_title");
            }
        }


        // MY_CLOSET
        public static string MY_CLOSET
        {
            get
            {
                // This term is read only through this property in this file; no other class builds
                // an Avatarometer/ key.
                return Trans.Get("Avatarometer/MY_CLOSET");
            }
        }


        // neckpiece_category_title
        public static string neckpiece_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/neckpiece_category_title");
            }
        }


        // nose_category_title
        public static string nose_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/nose_category_title");
            }
        }


        // ORDER_RESUME
        public static string ORDER_RESUME
        {
            get
            {
                return Trans.Get("Avatarometer/ORDER_RESUME");
            }
        }


        // RESTORE
        public static string RESTORE
        {
            get
            {
                return Trans.Get("Avatarometer/RESTORE");
            }
        }


        // SAVE_AVATAR
        public static string SAVE_AVATAR
        {
            get
            {
                return Trans.Get("Avatarometer/SAVE_AVATAR");
            }
        }


        // SavingImage
        public static string SavingImage
        {
            get
            {
                return Trans.Get("Avatarometer/SavingImage");
            }
        }


        // SELECTED_ITEMS
        public static string SELECTED_ITEMS
        {
            get
            {
                return Trans.Get("Avatarometer/SELECTED_ITEMS");
            }
        }


        // SELECTED_ITEMS_TITLE
        public static string SELECTED_ITEMS_TITLE
        {
            get
            {
                return Trans.Get("Avatarometer/SELECTED_ITEMS_TITLE");
            }
        }


        // SHARE
        public static string SHARE
        {
            get
            {
                // Buttons.SHARE reads Buttons/SHARE, so the class chosen at the call site decides
                // which of the two texts appears.
                return Trans.Get("Avatarometer/SHARE");
            }
        }


        // topclothes_category_title
        public static string topclothes_category_title
        {
            get
            {
                return Trans.Get("Avatarometer/topclothes_category_title");
            }
        }


        // TOTAL
        public static string TOTAL
        {
            get
            {
                return Trans.Get("Avatarometer/TOTAL");
            }
        }


        // VIEW_CART
        public static string VIEW_CART
        {
            get
            {
                return Trans.Get("Avatarometer/VIEW_CART");
            }
        }


        // vip_subscription_alert
        public static string vip_subscription_alert
        {
            get
            {
                // The value is returned exactly as stored; if the text holds %name% tokens, the
                // caller fills them with Vars.
                return Trans.Get("Avatarometer/vip_subscription_alert");
            }
        }


        // YOUR_CHIPS
        public static string YOUR_CHIPS
        {
            get
            {
                return Trans.Get("Avatarometer/YOUR_CHIPS");
            }
        }

    }


    /// <summary>
    /// Eighteen terms under Buttons/. Several names repeat in other classes: PLAY in HomeButtons,
    /// PLAY_AGAIN in Labels, SEND and CANCEL in UserProfile, CHECKOUT and SHARE in Avatarometer, NO
    /// in Countries. Each of those reads its own category's term, so the class named at the call
    /// site decides which translation appears.
    /// </summary>
    public static class Buttons
    {

        // ACCEPT
        public static string ACCEPT
        {
            get
            {
                return Trans.Get("Buttons/ACCEPT");
            }
        }


        // CANCEL
        public static string CANCEL
        {
            get
            {
                // UserProfile.CANCEL reads UserProfile/CANCEL; the two can differ in the table.
                return Trans.Get("Buttons/CANCEL");
            }
        }


        // CHECKOUT
        public static string CHECKOUT
        {
            get
            {
                return Trans.Get("Buttons/CHECKOUT");
            }
        }


        // CLOSE
        public static string CLOSE
        {
            get
            {
                return Trans.Get("Buttons/CLOSE");
            }
        }


        // CONTINUE
        public static string CONTINUE
        {
            get
            {
                return Trans.Get("Buttons/CONTINUE");
            }
        }


        // CUSTOM_MATCH
        public static string CUSTOM_MATCH
        {
            get
            {
                return Trans.Get("Buttons/CUSTOM_MATCH");
            }
        }


        // GO_TO_HOME
        public static string GO_TO_HOME
        {
            get
            {
                return Trans.Get("Buttons/GO_TO_HOME");
            }
        }


        // NEW_MATCH
        public static string NEW_MATCH
        {
            get
            {
                return Trans.Get("Buttons/NEW_MATCH");
            }
        }


        // Next
        public static string Next
        {
            get
            {
                // The key's mixed case is copied as is. Property names here mirror the key text
                // rather than one naming style, which is why Next and Previous sit among
                // upper-case names.
                return Trans.Get("Buttons/Next");
            }
        }


        // NO
        public static string NO
        {
            get
            {
                // Countries.NO reads Countries/NO, a different term with the same property name.
                return Trans.Get("Buttons/NO");
            }
        }


        // OTHER_OPPONENTS
        public static string OTHER_OPPONENTS
        {
            get
            {
                return Trans.Get("Buttons/OTHER_OPPONENTS");
            }
        }


        // PLAY
        public static string PLAY
        {
            get
            {
                // HomeButtons.PLAY reads HomeButtons/PLAY, a separate term.
                return Trans.Get("Buttons/PLAY");
            }
        }


        // PLAY_AGAIN
        public static string PLAY_AGAIN
        {
            get
            {
                // Labels.PLAY_AGAIN reads Labels/PLAY_AGAIN, a separate term with the same name.
                return Trans.Get("Buttons/PLAY_AGAIN");
            }
        }


        // PLAY_NOW
        public static string PLAY_NOW
        {
            get
            {
                return Trans.Get("Buttons/PLAY_NOW");
            }
        }


        // Previous
        public static string Previous
        {
            get
            {
                // Mixed-case name copied from the key, like Next above.
                return Trans.Get("Buttons/Previous");
            }
        }


        // SEND
        public static string SEND
        {
            get
            {
                // UserProfile.SEND reads UserProfile/SEND, so the two send texts are maintained
                // separately.
                return Trans.Get("Buttons/SEND");
            }
        }


        // SHARE
        public static string SHARE
        {
            get
            {
                // Avatarometer.SHARE reads Avatarometer/SHARE, a separate term.
                return Trans.Get("Buttons/SHARE");
            }
        }


        // YES
        public static string YES
        {
            get
            {
                // Paired with NO above; both are plain lookups with no fallback to the key.
                return Trans.Get("Buttons/YES");
            }
        }

    }


    /// <summary>
    /// Terms under Challenge/. Two property names are shorter than their keys (the venue_le and
    /// venue_vi entries), so a property name is not always the key suffix; search by key text when
    /// tracing a term. The challenge_cancel_reason_* group holds one text per reason, and choosing
    /// among them happens in callers, not here.
    /// </summary>
    public static class Challenge
    {

        // CANCEL_CHALLENGE
        public static string CANCEL_CHALLENGE
        {
            get
            {
                return Trans.Get("Challenge/CANCEL_CHALLENGE");
            }
        }


        // challenge_cancel_reason_player_invalid_device
        public static string challenge_cancel_reason_player_invalid_device
        {
            get
            {
                // One of the cancel-reason texts; each reason has its own term, and nothing in
                // this file maps a reason value to a property.
                return Trans.Get("Challenge/challenge_cancel_reason_player_invalid_device");
            }
        }


        // challenge_cancel_reason_player_is_in_other_game
        public static string challenge_cancel_reason_player_is_in_other_game
        {
            get
            {
                return Trans.Get("Challenge/challenge_cancel_reason_player_is_in_other_game");
            }
        }


        // challenge_cancel_reason_player_is_offline
        public static string challenge_cancel_reason_player_is_offline
        {
            get
            {
                return Trans.Get("Challenge/challenge_cancel_reason_player_is_offline");
            }
        }


        // challenge_cancel_reason_player_is_playing
        public static string challenge_cancel_reason_player_is_playing
        {
            get
            {
                return Trans.Get("Challenge/challenge_cancel_reason_player_is_playing");
            }
        }


        // challenge_cancel_reason_player_validation
        public static string challenge_cancel_reason_player_validation
        {
            get
            {
                return Trans.Get("Challenge/challenge_cancel_reason_player_validation");
            }
        }


        // challenge_cancel_reason_player_validation_venue_le
        public static string challenge_cancel_reason_player_validation_venue_le
        {
            get
            {
                // The property name stops at venue_le while the key continues to venue_level. The
                // name comment above repeats the short form, so only this string shows the real
                // term.
                return Trans.Get("Challenge/challenge_cancel_reason_player_validation_venue_level");
            }
        }


        // challenge_cancel_reason_player_validation_venue_vi
        public static string challenge_cancel_reason_player_validation_venue_vi
        {
            get
            {
                // Same pattern as the entry above: the name ends at venue_vi, while the key is
                // challenge_cancel_reason_player_validation_venue_vip.
                return Trans.Get("Challenge/challenge_cancel_reason_player_validation_venue_vip");
            }
        }


        // challenge_has_been_confirmed
        public static string challenge_has_been_confirmed
        {
            get
            {
                return Trans.Get("Challenge/challenge_has_been_confirmed");
            }
        }


        // challenge_has_been_rejected
        public static string challenge_has_been_rejected
        {
            get
            {
                return Trans.Get("Challenge/challenge_has_been_rejected");
            }
        }


        // CHALLENGE_PLAYER_ERROR
        public static string CHALLENGE_PLAYER_ERROR
        {
            get
            {
                // The upper-case and lower-case entries in this class are all separate terms; the
                // case style carries no meaning for the lookup here.
                return Trans.Get("Challenge/CHALLENGE_PLAYER_ERROR");
            }
        }


        // change
        public static string change
        {
            get
            {
                return Trans.Get("Challenge/change");
            }
        }


        // CONFIGURE_CHALLENGE
        public static string CONFIGURE_CHALLENGE
        {
            get
            {
                return Trans.Get("Challenge/CONFIGURE_CHALLENGE");
            }
        }


        // CONFIRM_CHALLENGE
        public static string CONFIRM_CHALLENGE
        {
            get
            {
                return Trans.Get("Challenge/CONFIRM_CHALLENGE");
            }
        }


        // find_players_in_limbo
        public static string find_players_in_limbo
        {
            get
            {
                return Trans.Get("Challenge/find_players_in_limbo");
            }
        }


        // finding_new_user
        public static string finding_new_user
        {
            get
            {
                return Trans.Get("Challenge/finding_new_user");
            }
        }


        // I_can_not_play_now
        public static string I_can_not_play_now
        {
            get
            {
                return Trans.Get("Challenge/I_can_not_play_now");
            }
        }


        // i_want_rematch
        public static string i_want_rematch
        {
            get
            {
                return Trans.Get("Challenge/i_want_rematch");
            }
        }


        // invite
        public static string invite
        {
            get
            {
                return Trans.Get("Challenge/invite");
            }
        }


        // no_players_available
        public static string no_players_available
        {
            get
            {
                return Trans.Get("Challenge/no_players_available");
            }
        }


        // player_challenge_received
        public static string player_challenge_received
        {
            get
            {
                return Trans.Get("Challenge/player_challenge_received");
            }
        }


        // player_rejects_challenge_find_new
        public static string player_rejects_challenge_find_new
        {
            get
            {
                return Trans.Get("Challenge/player_rejects_challenge_find_new");
            }
        }


        // random_player
        public static string random_player
        {
            get
            {
                return Trans.Get("Challenge/random_player");
            }
        }


        // REMATCH
        public static string REMATCH
        {
            get
            {
                return Trans.Get("Challenge/REMATCH");
            }
        }


        // select_online_player
        public static string select_online_player
        {
            get
            {
                return Trans.Get("Challenge/select_online_player");
            }
        }


        // SELECT_PLAYER
        public static string SELECT_PLAYER
        {
            get
            {
                return Trans.Get("Challenge/SELECT_PLAYER");
            }
        }


        // SELECT_VENUE
        public static string SELECT_VENUE
        {
            get
            {
                // Labels.SELECT_VENUE reads Labels/SELECT_VENUE, a separate term with the same
                // property name.
                return Trans.Get("Challenge/SELECT_VENUE");
            }
        }


        // SEND_CHALLENGE
        public static string SEND_CHALLENGE
        {
            get
            {
                return Trans.Get("Challenge/SEND_CHALLENGE");
            }
        }


        // START_CHALLENGE
        public static string START_CHALLENGE
        {
            get
            {
                return Trans.Get("Challenge/START_CHALLENGE");
            }
        }


        // waiting_player_confirmation
        public static string waiting_player_confirmation
        {
            get
            {
                // Singular form; waiting_player_confirmations below is a separate plural term, and
                // the caller picks between them.
                return Trans.Get("Challenge/waiting_player_confirmation");
            }
        }


        // waiting_player_confirmations
        public static string waiting_player_confirmations
        {
            get
            {
                // Plural counterpart of waiting_player_confirmation, read from its own key.
                return Trans.Get("Challenge/waiting_player_confirmations");
            }
        }

    }


    /// <summary>
    /// Terms under Chat/. Several texts come in an _ios form and a plain form
    /// (public_chat_input_message, PUBLIC_CHAT_VIP_WARNING). Both are plain lookups, nothing in
    /// this file picks one by platform, and the caller must choose the variant.
    /// </summary>
    public static class Chat
    {

        // FRIENDS_REQUIRED_TO_CHAT
        public static string FRIENDS_REQUIRED_TO_CHAT
        {
            get
            {
                return Trans.Get("Chat/FRIENDS_REQUIRED_TO_CHAT");
            }
        }


        // FRIENDS_REQUIRED_TO_CHAT_USER_STARTS
        public static string FRIENDS_REQUIRED_TO_CHAT_USER_STARTS
        {
            get
            {
                // The _USER_STARTS entry is a separate term from FRIENDS_REQUIRED_TO_CHAT; both
                // are looked up unchanged.
                return Trans.Get("Chat/FRIENDS_REQUIRED_TO_CHAT_USER_STARTS");
            }
        }


        // MATCH_CHAT
        public static string MATCH_CHAT
        {
            get
            {
                return Trans.Get("Chat/MATCH_CHAT");
            }
        }


        // match_chat_input_message
        public static string match_chat_input_message
        {
            get
            {
                return Trans.Get("Chat/match_chat_input_message");
            }
        }


        // match_chat_input_message_when_not_playing_match
        public static string match_chat_input_message_when_not_playing_match
        {
            get
            {
                // A longer variant of match_chat_input_message under its own key; which of the two
                // is shown is decided outside this file.
                return Trans.Get("Chat/match_chat_input_message_when_not_playing_match");
            }
        }


        // NEW_CHAT
        public static string NEW_CHAT
        {
            get
            {
                return Trans.Get("Chat/NEW_CHAT");
            }
        }


        // NOTIFICATION
        public static string NOTIFICATION
        {
            get
            {
                return Trans.Get("Chat/NOTIFICATION");
            }
        }


        // only_register_can_chat
        public static string only_register_can_chat
        {
            get
            {
                return Trans.Get("Chat/only_register_can_chat");
            }
        }


        // private_chat_notification
        public static string private_chat_notification
        {
            get
            {
                return Trans.Get("Chat/private_chat_notification");
            }
        }


        // PUBLIC_CHAT
        public static string PUBLIC_CHAT
        {
            get
            {
                return Trans.Get("Chat/PUBLIC_CHAT");
            }
        }


        // public_chat_input_message
        public static string public_chat_input_message
        {
            get
            {
                return Trans.Get("Chat/public_chat_input_message");
            }
        }


        // public_chat_input_message_ios
        public static string public_chat_input_message_ios
        {
            get
            {
                // The _ios variant of public_chat_input_message. No platform test is made here.
                return Trans.Get("Chat/public_chat_input_message_ios");
            }
        }


        // PUBLIC_CHAT_VIP_WARNING
        public static string PUBLIC_CHAT_VIP_WARNING
        {
            get
            {
                return Trans.Get("Chat/PUBLIC_CHAT_VIP_WARNING");
            }
        }


        // PUBLIC_CHAT_VIP_WARNING_IOS
        public static string PUBLIC_CHAT_VIP_WARNING_IOS
        {
            get
            {
                // The _IOS variant of PUBLIC_CHAT_VIP_WARNING. The suffix is upper case here but
                // lower case in public_chat_input_message_ios, and each key keeps its own
                // spelling.
                return Trans.Get("Chat/PUBLIC_CHAT_VIP_WARNING_IOS");
            }
        }


        // remove_chat_confirmation
        public static string remove_chat_confirmation
        {
            get
            {
                return Trans.Get("Chat/remove_chat_confirmation");
            }
        }


        // SEARCH_PLAYER
        public static string SEARCH_PLAYER
        {
            get
            {
                return Trans.Get("Chat/SEARCH_PLAYER");
            }
        }


        // TYPE_HERE
        public static string TYPE_HERE
        {
            get
            {
                return Trans.Get("Chat/TYPE_HERE");
            }
        }

    }


    /// <summary>
    /// Terms under Countries/, one property per two-letter code, where the property name is the
    /// code itself; for example, ID reads Countries/ID. A code known only at run time reaches the
    /// same term through Trans.Get("Countries/" + code), so a code "MX" gives Countries/MX. A code
    /// not listed here still builds a key, but this class has no property for it.
    /// </summary>
    public static class Countries
    {

        // AR
        public static string AR
        {
            get
            {
                // The first code in the class. The codes are declared in alphabetical order, so a
                // new one is easiest to check for duplicates when kept in that order.
                return Trans.Get("Countries/AR");
            }
        }


        // AT
        public static string AT
        {
            get
            {
                return Trans.Get("Countries/AT");
            }
        }


        // AU
        public static string AU
        {
            get
            {
                return Trans.Get("Countries/AU");
            }
        }


        // BE
        public static string BE
        {
            get
            {
                return Trans.Get("Countries/BE");
            }
        }


        // BO
        public static string BO
        {
            get
            {
                return Trans.Get("Countries/BO");
            }
        }


        // BR
        public static string BR
        {
            get
            {
                return Trans.Get("Countries/BR");
            }
        }


        // CA
        public static string CA
        {
            get
            {
                return Trans.Get("Countries/CA");
            }
        }


        // CH
        public static string CH
        {
            get
            {
                return Trans.Get("Countries/CH");
            }
        }


        // CL
        public static string CL
        {
            get
            {
                return Trans.Get("Countries/CL");
            }
        }


        // CN
        public static string CN
        {
            get
            {
                return Trans.Get("Countries/CN");
            }
        }


        // CO
        public static string CO
        {
            get
            {
                return Trans.Get("Countries/CO");
            }
        }


        // CR
        public static string CR
        {
            get
            {
                return Trans.Get("Countries/CR");
            }
        }


        // CU
        public static string CU
        {
            get
            {
                return Trans.Get("Countries/CU");
            }
        }


        // CZ
        public static string CZ
        {
            get
            {
                return Trans.Get("Countries/CZ");
            }
        }


        // DE
        public static string DE
        {
            get
            {
                return Trans.Get("Countries/DE");
            }
        }


        // DK
        public static string DK
        {
            get
            {
                return Trans.Get("Countries/DK");
            }
        }


        // DO
        public static string DO
        {
            get
            {
                // C# is case-sensitive, so DO is a legal name even though do is a keyword; a
                // lower-case name would need an @ prefix to compile.
                return Trans.Get("Countries/DO");
            }
        }


        // DZ
        public static string DZ
        {
            get
            {
                return Trans.Get("Countries/DZ");
            }
        }


        // EC
        public static string EC
        {
            get
            {
                return Trans.Get("Countries/EC");
            }
        }


        // ES
        public static string ES
        {
            get
            {
                return Trans.Get("Countries/ES");
            }
        }


        // FI
        public static string FI
        {
            get
            {
                return Trans.Get("Countries/FI");
            }
        }


        // FR
        public static string FR
        {
            get
            {
                return Trans.Get("Countries/FR");
            }
        }


        // GB
        public static string GB
        {
            get
            {
                return Trans.Get("Countries/GB");
            }
        }


        // GR
        public static string GR
        {
            get
            {
                return Trans.Get("Countries/GR");
            }
        }


        // GT
        public static string GT
        {
            get
            {
                return Trans.Get("Countries/GT");
            }
        }


        // ID
        public static string ID
        {
            get
            {
                // ID is an ordinary identifier in C#. It reads Countries/ID like any other code.
                return Trans.Get("Countries/ID");
            }
        }


        // IE
        public static string IE
        {
            get
            {
                return Trans.Get("Countries/IE");
            }
        }


        // IL
        public static string IL
        {
            get
            {
                return Trans.Get("Countries/IL");
            }
        }


        // IN
        public static string IN
        {
            get
            {
                // As with DO, IN compiles only because C# keywords are lower case; in is reserved.
                return Trans.Get("Countries/IN");
            }
        }


        // IT
        public static string IT
        {
            get
            {
                return Trans.Get("Countries/IT");
            }
        }


        // JP
        public static string JP
        {
            get
            {
                return Trans.Get("Countries/JP");
            }
        }


        // KR
        public static string KR
        {
            get
            {
                return Trans.Get("Countries/KR");
            }
        }


        // MA
        public static string MA
        {
            get
            {
                return Trans.Get("Countries/MA");
            }
        }


        // MX
        public static string MX
        {
            get
            {
                return Trans.Get("Countries/MX");
            }
        }


        // NL
        public static string NL
        {
            get
            {
                return Trans.Get("Countries/NL");
            }
        }


        // NO
        public static string NO
        {
            get
            {
                // Shares its name with Buttons.NO but reads Countries/NO, so Trans.Countries.NO
                // and Trans.Buttons.NO give different terms.
                return Trans.Get("Countries/NO");
            }
        }


        // NZ
        public static string NZ
        {
            get
            {
                return Trans.Get("Countries/NZ");
            }
        }


        // PA
        public static string PA
        {
            get
            {
                return Trans.Get("Countries/PA");
            }
        }


        // PE
        public static string PE
        {
            get
            {
                return Trans.Get("Countries/PE");
            }
        }


        // PH
        public static string PH
        {
            get
            {
                return Trans.Get("Countries/PH");
            }
        }


        // PT
        public static string PT
        {
            get
            {
                return Trans.Get("Countries/PT");
            }
        }


        // RO
        public static string RO
        {
            get
            {
                return Trans.Get("Countries/RO");
            }
        }


        // RU
        public static string RU
        {
            get
            {
                return Trans.Get("Countries/RU");
            }
        }


        // SV
        public static string SV
        {
            get
            {
                return Trans.Get("Countries/SV");
            }
        }


        // TR
        public static string TR
        {
            get
            {
                return Trans.Get("Countries/TR");
            }
        }


        // US
        public static string US
        {
            get
            {
                return Trans.Get("Countries/US");
            }
        }


        // UY
        public static string UY
        {
            get
            {
                return Trans.Get("Countries/UY");
            }
        }


        // VE
        public static string VE
        {
            get
            {
                // The last code in the class; codes not listed here have no property, and only a
                // built key can reach them.
                return Trans.Get("Countries/VE");
            }
        }

    }


    /// <summary>
    /// Five terms under CustomMatch/. Players_2 to Players_4 put the count in the key, so a count n
    /// from 2 to 4 maps to "CustomMatch/Players_" + n when built at run time. Other counts have no
    /// term in this class.
    /// </summary>
    public static class CustomMatch
    {

        // Couples
        public static string Couples
        {
            get
            {
                return Trans.Get("CustomMatch/Couples");
            }
        }


        // CUSTOMIZE
        public static string CUSTOMIZE
        {
            get
            {
                return Trans.Get("CustomMatch/CUSTOMIZE");
            }
        }


        // Players_2
        public static string Players_2
        {
            get
            {
                // For n=2 the built key is CustomMatch/Players_2, the same term this property
                // reads.
                return Trans.Get("CustomMatch/Players_2");
            }
        }


        // Players_3
        public static string Players_3
        {
            get
            {
                return Trans.Get("CustomMatch/Players_3");
            }
        }


        // Players_4
        public static string Players_4
        {
            get
            {
                // The highest count with a term here; a count of 5 would build
                // CustomMatch/Players_5, which this class does not list.
                return Trans.Get("CustomMatch/Players_4");
            }
        }

    }


    /// <summary>
    /// Three terms under CustomPlayers/. Property names copy the key text letter for letter, so
    /// renaming a property leaves the lookup unchanged, while editing the string changes which term
    /// is read.
    /// </summary>
    public static class CustomPlayers
    {

        // CUSTOM_PLAYER_SUB_TITTLE
        public static string CUSTOM_PLAYER_SUB_TITTLE
        {
            get
            {
                return Trans.Get("CustomPlayers/CUSTOM_PLAYER_SUB_TITTLE");
            }
        }


        // CUSTOM_PLAYER_SUB_TITTLE_2P
        public static string CUSTOM_PLAYER_SUB_TITTLE_2P
        {
            get
            {
                // The _2P entry is a separate term from CUSTOM_PLAYER_SUB_TITTLE; the caller
                // chooses which of the two to show.
                return Trans.Get("CustomPlayers/CUSTOM_PLAYER_SUB_TITTLE_2P");
            }
        }


        // CUSTOM_PLAYER_TITLE
        public static string CUSTOM_PLAYER_TITLE
        {
            get
            {
                return Trans.Get("CustomPlayers/CUSTOM_PLAYER_TITLE");
            }
        }

    }


    /// <summary>
    /// A single term under CustomVenue/. The class exists only to give this key a typed name.
    /// </summary>
    public static class CustomVenue
    {

        // NotEnoughChips
        public static string NotEnoughChips
        {
            get
            {
                return Trans.Get("CustomVenue/NotEnoughChips");
            }
        }

    }


    /// <summary>
    /// Terms under DailyCoins/. DAY1 to DAY6 and MONTH1 to MONTH6 put the index in the key with no
    /// separator, unlike MatchesList's month_1 form. A day index d from 1 to 6 maps to
    /// "DailyCoins/DAY" + d; for example, d=3 gives DailyCoins/DAY3. UPGRADE_TO_PREMIUM and
    /// UPGRADE_TO_VIP also exist in Settings and UserProfile as separate terms.
    /// </summary>
    public static class DailyCoins
    {

        // COINS
        public static string COINS
        {
            get
            {
                return Trans.Get("DailyCoins/COINS");
            }
        }


        // COME_BACK
        public static string COME_BACK
        {
            get
            {
                return Trans.Get("DailyCoins/COME_BACK");
            }
        }


        // COME_BACK_2
        public static string COME_BACK_2
        {
            get
            {
                // COME_BACK, COME_BACK_2 and COME_BACK_MONTH are three independent terms; the
                // suffix is part of the key, not a parameter.
                return Trans.Get("DailyCoins/COME_BACK_2");
            }
        }


        // COME_BACK_MONTH
        public static string COME_BACK_MONTH
        {
            get
            {
                return Trans.Get("DailyCoins/COME_BACK_MONTH");
            }
        }


        // daily_bonus_chat_message
        public static string daily_bonus_chat_message
        {
            get
            {
                return Trans.Get("DailyCoins/daily_bonus_chat_message");
            }
        }


        // DAILY_PRIZE
        public static string DAILY_PRIZE
        {
            get
            {
                return Trans.Get("DailyCoins/DAILY_PRIZE");
            }
        }


        // DAY1
        public static string DAY1
        {
            get
            {
                // Day numbering starts at 1, so a zero-based day index needs +1 before it matches
                // a key here.
                return Trans.Get("DailyCoins/DAY1");
            }
        }


        // DAY2
        public static string DAY2
        {
            get
            {
                return Trans.Get("DailyCoins/DAY2");
            }
        }


        // DAY3
        public static string DAY3
        {
            get
            {
                return Trans.Get("DailyCoins/DAY3");
            }
        }


        // DAY4
        public static string DAY4
        {
            get
            {
                return Trans.Get("DailyCoins/DAY4");
            }
        }


        // DAY5
        public static string DAY5
        {
            get
            {
                return Trans.Get("DailyCoins/DAY5");
            }
        }


        // DAY6
        public static string DAY6
        {
            get
            {
                // DAY6 is the last day term; an index of 7 would build DailyCoins/DAY7, which this
                // class does not list.
                return Trans.Get("DailyCoins/DAY6");
            }
        }


        // MAX_DAILY_POINTS_REACHED
        public static string MAX_DAILY_POINTS_REACHED
        {
            get
            {
                return Trans.Get("DailyCoins/MAX_DAILY_POINTS_REACHED");
            }
        }


        // max_daily_points_reached_text
        public static string max_daily_points_reached_text
        {
            get
            {
                return Trans.Get("DailyCoins/max_daily_points_reached_text");
            }
        }


        // MONTH1
        public static string MONTH1
        {
            get
            {
                // MONTH1 to MONTH6 follow the same numbering as DAY1 to DAY6, with no separator
                // before the digit.
                return Trans.Get("DailyCoins/MONTH1");
            }
        }


        // MONTH2
        public static string MONTH2
        {
            get
            {
                return Trans.Get("DailyCoins/MONTH2");
            }
        }


        // MONTH3
        public static string MONTH3
        {
            get
            {
                return Trans.Get("DailyCoins/MONTH3");
            }
        }


        // MONTH4
        public static string MONTH4
        {
            get
            {
                return Trans.Get("DailyCoins/MONTH4");
            }
        }


        // MONTH5
        public static string MONTH5
        {
            get
            {
                return Trans.Get("DailyCoins/MONTH5");
            }
        }


        // MONTH6
        public static string MONTH6
        {
            get
            {
                return Trans.Get("DailyCoins/MONTH6");
            }
        }


        // MONTHLY_BONUS
        public static string MONTHLY_BONUS
        {
            get
            {
                return Trans.Get("DailyCoins/MONTHLY_BONUS");
            }
        }


        // UPGRADE_TO_PREMIUM
        public static string UPGRADE_TO_PREMIUM
        {
            get
            {
                // Settings.UPGRADE_TO_PREMIUM and UserProfile.UPGRADE_TO_PREMIUM read their own
                // keys, so the three can carry different wording.
                return Trans.Get("DailyCoins/UPGRADE_TO_PREMIUM");
            }
        }


        // UPGRADE_TO_PREMIUM_MONTH_BONUS
        public static string UPGRADE_TO_PREMIUM_MONTH_BONUS
        {
            get
            {
                return Trans.Get("DailyCoins/UPGRADE_TO_PREMIUM_MONTH_BONUS");
            }
        }


        // UPGRADE_TO_VIP
        public static string UPGRADE_TO_VIP
        {
            get
            {
                // Same name as Settings.UPGRADE_TO_VIP and UserProfile.UPGRADE_TO_VIP, but this
                // one reads DailyCoins/UPGRADE_TO_VIP.
                return Trans.Get("DailyCoins/UPGRADE_TO_VIP");
            }
        }


        // YOU_ARE_PREMIUM
        public static string YOU_ARE_PREMIUM
        {
            get
            {
                return Trans.Get("DailyCoins/YOU_ARE_PREMIUM");
            }
        }


        // YOU_ARE_PREMIUM_MONTH_BONUS
        public static string YOU_ARE_PREMIUM_MONTH_BONUS
        {
            get
            {
                return Trans.Get("DailyCoins/YOU_ARE_PREMIUM_MONTH_BONUS");
            }
        }

    }


    /// <summary>
    /// Terms under Design/, read by fixed key. TransDesign above is the other path to design text:
    /// it goes through TransHelper, which this class does not call, and nothing here ties an
    /// IDesign to one of these properties. SecondaryDesign keeps its own C_ names under
    /// SecondaryDesign/, so a C_ prefix here and one there name different terms.
    /// </summary>
    public static class Design
    {

        // ANIMALS_TITLE
        public static string ANIMALS_TITLE
        {
            get
            {
                return Trans.Get("Design/ANIMALS_TITLE");
            }
        }


        // B_CLASSIC_BLUE_TITLE
        public static string B_CLASSIC_BLUE_TITLE
        {
            get
            {
                // The B_ entries come in colour variants such as BLUE, GREEN and RED, each its own
                // term. They are distinct from the plain BLUE_TITLE, GREEN_TITLE and RED_TITLE
                // further down.
                return Trans.Get("Design/B_CLASSIC_BLUE_TITLE");
            }
        }


        // B_CLASSIC_GREEN_TITLE
        public static string B_CLASSIC_GREEN_TITLE
        {
            get
            {
                return Trans.Get("Design/B_CLASSIC_GREEN_TITLE");
            }
        }


        // B_CLASSIC_RED_TITLE
        public static string B_CLASSIC_RED_TITLE
        {
            get
            {
                return Trans.Get("Design/B_CLASSIC_RED_TITLE");
            }
        }


        // B_ELEGANT
        public static string B_ELEGANT
        {
            get
            {
                return Trans.Get("Design/B_ELEGANT");
            }
        }


        // B_ELVISH_TITLE
        public static string B_ELVISH_TITLE
        {
            get
            {
                return Trans.Get("Design/B_ELVISH_TITLE");
            }
        }


        // B_GALAXY_TITLE
        public static string B_GALAXY_TITLE
        {
            get
            {
                return Trans.Get("Design/B_GALAXY_TITLE");
            }
        }


        // B_ICE
        public static string B_ICE
        {
            get
            {
                return Trans.Get("Design/B_ICE");
            }
        }


        // B_LAVA
        public static string B_LAVA
        {
            get
            {
                return Trans.Get("Design/B_LAVA");
            }
        }


        // B_MARBLE_TITLE
        public static string B_MARBLE_TITLE
        {
            get
            {
                return Trans.Get("Design/B_MARBLE_TITLE");
            }
        }


        // B_MININAL_ORANGE_TITLE
        public static string B_MININAL_ORANGE_TITLE
        {
            get
            {
                return Trans.Get("Design/B_MININAL_ORANGE_TITLE");
            }
        }


        // B_NEON_TITLE
        public static string B_NEON_TITLE
        {
            get
            {
                return Trans.Get("Design/B_NEON_TITLE");
            }
        }


        // B_ORIENT_NIGHTS_TITLE
        public static string B_ORIENT_NIGHTS_TITLE
        {
            get
            {
                return Trans.Get("Design/B_ORIENT_NIGHTS_TITLE");
            }
        }


        // B_PIRATE_TITLE
        public static string B_PIRATE_TITLE
        {
            get
            {
                return Trans.Get("Design/B_PIRATE_TITLE");
            }
        }


        // B_TRIBAL_TITLE
        public static string B_TRIBAL_TITLE
        {
            get
            {
                return Trans.Get("Design/B_TRIBAL_TITLE");
            }
        }


        // B_URBAN_TITLE
        public static string B_URBAN_TITLE
        {
            get
            {
                return Trans.Get("Design/B_URBAN_TITLE");
            }
        }


        // BASIC_TITLE
        public static string BASIC_TITLE
        {
            get
            {
                return Trans.Get("Design/BASIC_TITLE");
            }
        }


        // BLUE_TITLE
        public static string BLUE_TITLE
        {
            get
            {
                return Trans.Get("Design/BLUE_TITLE");
            }
        }


        // C_CADIZ_CLASSIC_TITLE
        public static string C_CADIZ_CLASSIC_TITLE
        {
            get
            {
                // The C_ entries here form families of CLASSIC, FIGURES and MINIMAL per prefix
                // name, one term each. They are unrelated to SecondaryDesign's C_ keys.
                return Trans.Get("Design/C_CADIZ_CLASSIC_TITLE");
            }
        }


        // C_CADIZ_FIGURES_TITLE
        public static string C_CADIZ_FIGURES_TITLE
        {
            get
            {
                return Trans.Get("Design/C_CADIZ_FIGURES_TITLE");
            }
        }


        // C_CADIZ_MINIMAL_TITLE
        public static string C_CADIZ_MINIMAL_TITLE
        {
            get
            {
                return Trans.Get("Design/C_CADIZ_MINIMAL_TITLE");
            }
        }


        // C_PARIS_CLASSIC_TITLE
        public static string C_PARIS_CLASSIC_TITLE
        {
            get
            {
                return Trans.Get("Design/C_PARIS_CLASSIC_TITLE");
            }
        }


        // C_PARIS_FIGURES_TITLE
        public static string C_PARIS_FIGURES_TITLE
        {
            get
            {
                return Trans.Get("Design/C_PARIS_FIGURES_TITLE");
            }
        }


        // C_PARIS_MINIMAL_TITLE
        public static string C_PARIS_MINIMAL_TITLE
        {
            get
            {
                return Trans.Get("Design/C_PARIS_MINIMAL_TITLE");
            }
        }


        // C_POKER_CLASSIC_TITLE
        public static string C_POKER_CLASSIC_TITLE
        {
            get
            {
                return Trans.Get("Design/C_POKER_CLASSIC_TITLE");
            }
        }


        // C_POKER_FIGURES_TITLE
        public static string C_POKER_FIGURES_TITLE
        {
            get
            {
                return Trans.Get("Design/C_POKER_FIGURES_TITLE");
            }
        }


        // C_POKER_MINIMAL_TITLE
        public static string C_POKER_MINIMAL_TITLE
        {
            get
            {
                return Trans.Get("Design/C_POKER_MINIMAL_TITLE");
            }
        }


        // C_SPANISH_CLASSIC_TITLE
        public static string C_SPANISH_CLASSIC_TITLE
        {
            get
            {
                return Trans.Get("Design/C_SPANISH_CLASSIC_TITLE");
            }
        }


        // C_SPANISH_FIGURES_TITLE
        public static string C_SPANISH_FIGURES_TITLE
        {
            get
            {
                return Trans.Get("Design/C_SPANISH_FIGURES_TITLE");
            }
        }


        // C_SPANISH_MINIMAL_TITLE
        public static string C_SPANISH_MINIMAL_TITLE
        {
            get
            {
                return Trans.Get("Design/C_SPANISH_MINIMAL_TITLE");
            }
        }


        // CANDY_TITLE
        public static string CANDY_TITLE
        {
            get
            {
                return Trans.Get("Design/CANDY_TITLE");
            }
        }


        // CHRYSTAL_TITLE
        public static string CHRYSTAL_TITLE
        {
            get
            {
                return Trans.Get("Design/CHRYSTAL_TITLE");
            }
        }


        // CLASSIC_TITLE
        public static string CLASSIC_TITLE
        {
            get
            {
                // CLASSIC_TITLE differs from SecondaryDesign.C_CLASSIC: different category,
                // different key.
                return Trans.Get("Design/CLASSIC_TITLE");
            }
        }


        // COLORGEMS_TITLE
        public static string COLORGEMS_TITLE
        {
            get
            {
                return Trans.Get("Design/COLORGEMS_TITLE");
            }
        }


        // COTTONCANDY_TITLE
        public static string COTTONCANDY_TITLE
        {
            get
            {
                return Trans.Get("Design/COTTONCANDY_TITLE");
            }
        }


        // EGYPT_TITLE
        public static string EGYPT_TITLE
        {
            get
            {
                return Trans.Get("Design/EGYPT_TITLE");
            }
        }


        // ELEGANT_BLACK_TITLE
        public static string ELEGANT_BLACK_TITLE
        {
            get
            {
                return Trans.Get("Design/ELEGANT_BLACK_TITLE");
            }
        }


        // ELEMENTS_TITLE
        public static string ELEMENTS_TITLE
        {
            get
            {
                // The property name mirrors the key text, so the stored term and the property are
                // renamed together or not at all.
                return Trans.Get("Design/ELEMENTS_TITLE");
            }
        }


        // ELVISH_TITLE
        public static string ELVISH_TITLE
        {
            get
            {
                return Trans.Get("Design/ELVISH_TITLE");
            }
        }


        // FRUITS_TITLE
        public static string FRUITS_TITLE
        {
            get
            {
                return Trans.Get("Design/FRUITS_TITLE");
            }
        }


        // GREEN_TITLE
        public static string GREEN_TITLE
        {
            get
            {
                return Trans.Get("Design/GREEN_TITLE");
            }
        }


        // ICE_TITLE
        public static string ICE_TITLE
        {
            get
            {
                return Trans.Get("Design/ICE_TITLE");
            }
        }


        // JAPANESE_TITLE
        public static string JAPANESE_TITLE
        {
            get
            {
                return Trans.Get("Design/JAPANESE_TITLE");
            }
        }


        // MARBLE_TITLE
        public static string MARBLE_TITLE
        {
            get
            {
                return Trans.Get("Design/MARBLE_TITLE");
            }
        }


        // NEON_TITLE
        public static string NEON_TITLE
        {
            get
            {
                return Trans.Get("Design/NEON_TITLE");
            }
        }


        // PARCHIS_OCTAGON_TITLE
        public static string PARCHIS_OCTAGON_TITLE
        {
            get
            {
                return Trans.Get("Design/PARCHIS_OCTAGON_TITLE");
            }
        }


        // PARCHIS_ROUND_TITLE
        public static string PARCHIS_ROUND_TITLE
        {
            get
            {
                return Trans.Get("Design/PARCHIS_ROUND_TITLE");
            }
        }


        // PIRATE_TITLE
        public static string PIRATE_TITLE
        {
            get
            {
                return Trans.Get("Design/PIRATE_TITLE");
            }
        }


        // PLANETS_TITLE
        public static string PLANETS_TITLE
        {
            get
            {
                return Trans.Get("Design/PLANETS_TITLE");
            }
        }


        // PLASTIC_3D_TITLE
        public static string PLASTIC_3D_TITLE
        {
            get
            {
                // The _3D entries (PLASTIC_3D, STONE_3D, WOOD_3D) are separate terms from
                // STONE_TITLE and WOOD_TITLE.
                return Trans.Get("Design/PLASTIC_3D_TITLE");
            }
        }


        // RED_TITLE
        public static string RED_TITLE
        {
            get
            {
                return Trans.Get("Design/RED_TITLE");
            }
        }


        // SMILEY_TITLE
        public static string SMILEY_TITLE
        {
            get
            {
                return Trans.Get("Design/SMILEY_TITLE");
            }
        }


        // SOFT_TITLE
        public static string SOFT_TITLE
        {
            get
            {
                return Trans.Get("Design/SOFT_TITLE");
            }
        }


        // SPACE_TITLE
        public static string SPACE_TITLE
        {
            get
            {
                return Trans.Get("Design/SPACE_TITLE");
            }
        }


        // SPOOKY_TITLE
        public static string SPOOKY_TITLE
        {
            get
            {
                return Trans.Get("Design/SPOOKY_TITLE");
            }
        }


        // STONE_3D_TITLE
        public static string STONE_3D_TITLE
        {
            get
            {
                return Trans.Get("Design/STONE_3D_TITLE");
            }
        }


        // STONE_TITLE
        public static string STONE_TITLE
        {
            get
            {
                return Trans.Get("Design/STONE_TITLE");
            }
        }


        // WILDWEST_TITLE
        public static string WILDWEST_TITLE
        {
            get
            {
                return Trans.Get("Design/WILDWEST_TITLE");
            }
        }


        // WIZARD_CASTLE_TITLE
        public static string WIZARD_CASTLE_TITLE
        {
            get
            {
                return Trans.Get("Design/WIZARD_CASTLE_TITLE");
            }
        }


        // WOOD_3D_TITLE
        public static string WOOD_3D_TITLE
        {
            get
            {
                return Trans.Get("Design/WOOD_3D_TITLE");
            }
        }


        // WOOD_TITLE
        public static string WOOD_TITLE
        {
            get
            {
                return Trans.Get("Design/WOOD_TITLE");
            }
        }


        // YELLOW_TITLE
        public static string YELLOW_TITLE
        {
            get
            {
                return Trans.Get("Design/YELLOW_TITLE");
            }
        }

    }


    /// <summary>
    /// Terms under Game/ with one slash. Game_ reads Game//... keys and Games reads Games/..., so
    /// three similar names point to three separate key families. Inside UserProfile, the simple
    /// name Game refers to that class's own property, not to this class.
    /// </summary>
    public static class Game
    {

        // ACTIVED_AGAIN
        public static string ACTIVED_AGAIN
        {
            get
            {
                return Trans.Get("Game/ACTIVED_AGAIN");
            }
        }


        // cancel_draw
        public static string cancel_draw
        {
            get
            {
                return Trans.Get("Game/cancel_draw");
            }
        }


        // connection_lag_warning_1
        public static string connection_lag_warning_1
        {
            get
            {
                // The three lag warnings differ only in the last digit. A level k from 1 to 3 maps
                // to "Game/connection_lag_warning_" + k; for example, k=2 gives
                // connection_lag_warning_2.
                return Trans.Get("Game/connection_lag_warning_1");
            }
        }


        // connection_lag_warning_2
        public static string connection_lag_warning_2
        {
            get
            {
                return Trans.Get("Game/connection_lag_warning_2");
            }
        }


        // connection_lag_warning_3
        public static string connection_lag_warning_3
        {
            get
            {
                // The highest warning level with a term here; k=4 would build a key this class
                // does not list.
                return Trans.Get("Game/connection_lag_warning_3");
            }
        }


        // inactivity_detected
        public static string inactivity_detected
        {
            get
            {
                return Trans.Get("Game/inactivity_detected");
            }
        }


        // max_draw_proposals_reached
        public static string max_draw_proposals_reached
        {
            get
            {
                // The draw-related terms (propose_draw, cancel_draw, reject_draw, waiting_draw and
                // others) are independent lookups; their order of use is decided by callers.
                return Trans.Get("Game/max_draw_proposals_reached");
            }
        }


        // player_has_proposed_draw
        public static string player_has_proposed_draw
        {
            get
            {
                return Trans.Get("Game/player_has_proposed_draw");
            }
        }


        // propose_draw
        public static string propose_draw
        {
            get
            {
                return Trans.Get("Game/propose_draw");
            }
        }


        // PROPOSER_DRAW_TITLE
        public static string PROPOSER_DRAW_TITLE
        {
            get
            {
                // The PROPOSER_ prefix is part of the key; this term is separate from propose_draw
                // above.
                return Trans.Get("Game/PROPOSER_DRAW_TITLE");
            }
        }


        // reject_draw
        public static string reject_draw
        {
            get
            {
                return Trans.Get("Game/reject_draw");
            }
        }


        // turn_out_propose_draw
        public static string turn_out_propose_draw
        {
            get
            {
                return Trans.Get("Game/turn_out_propose_draw");
            }
        }


        // waiting_draw
        public static string waiting_draw
        {
            get
            {
                return Trans.Get("Game/waiting_draw");
            }
        }

    }


    /// <summary>
    /// Eight title terms whose keys use two slashes after Game, for example Game//CHESS_TITLE.
    /// These are different strings from Games/CHESS_TITLE and from the Game/... keys, so they name
    /// different terms. GameTitle reads Games, and the Brisca, Tute and Chinchon titles exist only
    /// there. The trailing underscore in the class name keeps it apart from the Game class; two
    /// nested types named Game in Trans would not compile.
    /// </summary>
    public static class Game_
    {

        // CARAMBOLE_TITLE
        public static string CARAMBOLE_TITLE
        {
            get
            {
                // Two slashes: this is the string Game//CARAMBOLE_TITLE, not the
                // Games/CARAMBOLE_TITLE that GameTitle uses.
                return Trans.Get("Game//CARAMBOLE_TITLE");
            }
        }


        // CHECKERS_TITLE
        public static string CHECKERS_TITLE
        {
            get
            {
                return Trans.Get("Game//CHECKERS_TITLE");
            }
        }


        // CHESS_TITLE
        public static string CHESS_TITLE
        {
            get
            {
                // Has the same property name as Games.CHESS_TITLE, but this one looks up
                // Game//CHESS_TITLE.
                return Trans.Get("Game//CHESS_TITLE");
            }
        }


        // CONNECT_4_TITLE
        public static string CONNECT_4_TITLE
        {
            get
            {
                return Trans.Get("Game//CONNECT_4_TITLE");
            }
        }


        // DOMINOES_TITLE
        public static string DOMINOES_TITLE
        {
            get
            {
                return Trans.Get("Game//DOMINOES_TITLE");
            }
        }


        // PARCHIS_TITLE
        public static string PARCHIS_TITLE
        {
            get
            {
                return Trans.Get("Game//PARCHIS_TITLE");
            }
        }


        // POOL_8_BALL_TITLE
        public static string POOL_8_BALL_TITLE
        {
            get
            {
                // Also uses the double slash; GameTitle's eight-ball branch reads
                // Games.POOL_8_BALL_TITLE instead.
                return Trans.Get("Game//POOL_8_BALL_TITLE");
            }
        }


        // POOL_9_BALL_TITLE
        public static string POOL_9_BALL_TITLE
        {
            get
            {
                return Trans.Get("Game//POOL_9_BALL_TITLE");
            }
        }

    }


    /// <summary>
    /// Eleven title terms under Games/. GameTitle reads this class, so the title shown for a zone
    /// comes from here. Each value is looked up fresh on every read.
    /// </summary>
    public static class Games
    {

        // BRISCA_TITLE
        public static string BRISCA_TITLE
        {
            get
            {
                // GameTitle returns this term when IsBrisca() is the first predicate that answers
                // true.
                return Trans.Get("Games/BRISCA_TITLE");
            }
        }


        // CARAMBOLE_TITLE
        public static string CARAMBOLE_TITLE
        {
            get
            {
                return Trans.Get("Games/CARAMBOLE_TITLE");
            }
        }


        // CHECKERS_TITLE
        public static string CHECKERS_TITLE
        {
            get
            {
                return Trans.Get("Games/CHECKERS_TITLE");
            }
        }


        // CHESS_TITLE
        public static string CHESS_TITLE
        {
            get
            {
                // For a zone whose first true predicate is IsChess(), GameTitle returns this
                // property's value.
                return Trans.Get("Games/CHESS_TITLE");
            }
        }


        // CHINCHON_TITLE
        public static string CHINCHON_TITLE
        {
            get
            {
                return Trans.Get("Games/CHINCHON_TITLE");
            }
        }


        // CONNECT_4_TITLE
        public static string CONNECT_4_TITLE
        {
            get
            {
                // Property names with digits, such as CONNECT_4_TITLE and POOL_8_BALL_TITLE, copy
                // the key exactly; the digit is fixed text, not a parameter.
                return Trans.Get("Games/CONNECT_4_TITLE");
            }
        }


        // DOMINOES_TITLE
        public static string DOMINOES_TITLE
        {
            get
            {
                return Trans.Get("Games/DOMINOES_TITLE");
            }
        }


        // PARCHIS_TITLE
        public static string PARCHIS_TITLE
        {
            get
            {
                return Trans.Get("Games/PARCHIS_TITLE");
            }
        }


        // POOL_8_BALL_TITLE
        public static string POOL_8_BALL_TITLE
        {
            get
            {
                return Trans.Get("Games/POOL_8_BALL_TITLE");
            }
        }


        // POOL_9_BALL_TITLE
        public static string POOL_9_BALL_TITLE
        {
            get
            {
                return Trans.Get("Games/POOL_9_BALL_TITLE");
            }
        }


        // TUTE_TITLE
        public static string TUTE_TITLE
        {
            get
            {
                // TUTE_TITLE is the last branch GameTitle tries before falling back to the
                // literal.
                return Trans.Get("Games/TUTE_TITLE");
            }
        }

    }


    /// <summary>
    /// Terms under HomeButtons/. rate_1_star to rate_5_star put the star count in the key: a rating
    /// r from 1 to 5 maps to "HomeButtons/rate_" + r + "_star"; for example, r=4 gives rate_4_star.
    /// would_rate_on_google_play and would_rate_on_itunes are store-specific texts, and callers
    /// choose between them. PLAYER_ONLINE and PLAYERS_ONLINE, and CURRENT_MATCH and
    /// CURRENT_MATCHES, are singular and plural pairs.
    /// </summary>
    public static class HomeButtons
    {

        // AVATAROMETER
        public static string AVATAROMETER
        {
            get
            {
                // Slots.AVATAROMETER reads Slots/AVATAROMETER, a separate term with the same name.
                return Trans.Get("HomeButtons/AVATAROMETER");
            }
        }


        // CURRENT_MATCH
        public static string CURRENT_MATCH
        {
            get
            {
                // Singular form; CURRENT_MATCHES below is its own term, and the caller picks by
                // count.
                return Trans.Get("HomeButtons/CURRENT_MATCH");
            }
        }


        // CURRENT_MATCHES
        public static string CURRENT_MATCHES
        {
            get
            {
                // MatchesList.CURRENT_MATCHES reads MatchesList/CURRENT_MATCHES, a separate term.
                return Trans.Get("HomeButtons/CURRENT_MATCHES");
            }
        }


        // HISTORY
        public static string HISTORY
        {
            get
            {
                // MatchesList.HISTORY reads its own key, so the two history labels are maintained
                // apart.
                return Trans.Get("HomeButtons/HISTORY");
            }
        }


        // how_can_improve
        public static string how_can_improve
        {
            get
            {
                return Trans.Get("HomeButtons/how_can_improve");
            }
        }


        // logo
        public static string logo
        {
            get
            {
                return Trans.Get("HomeButtons/logo");
            }
        }


        // MORE_GAMES
        public static string MORE_GAMES
        {
            get
            {
                // Labels.MORE_GAMES reads Labels/MORE_GAMES, a separate term.
                return Trans.Get("HomeButtons/MORE_GAMES");
            }
        }


        // no_opinion
        public static string no_opinion
        {
            get
            {
                return Trans.Get("HomeButtons/no_opinion");
            }
        }


        // PLAY
        public static string PLAY
        {
            get
            {
                // Buttons.PLAY is another term with this name, read from Buttons/PLAY.
                return Trans.Get("HomeButtons/PLAY");
            }
        }


        // PLAY_OFFLINE
        public static string PLAY_OFFLINE
        {
            get
            {
                return Trans.Get("HomeButtons/PLAY_OFFLINE");
            }
        }


        // PLAYER_ONLINE
        public static string PLAYER_ONLINE
        {
            get
            {
                // Singular form, paired with PLAYERS_ONLINE below. Any number shown with it would
                // come from the caller, for example through Vars.
                return Trans.Get("HomeButtons/PLAYER_ONLINE");
            }
        }


        // PLAYERS_ONLINE
        public static string PLAYERS_ONLINE
        {
            get
            {
                return Trans.Get("HomeButtons/PLAYERS_ONLINE");
            }
        }


        // quitApp
        public static string quitApp
        {
            get
            {
                return Trans.Get("HomeButtons/quitApp");
            }
        }


        // RANKING
        public static string RANKING
        {
            get
            {
                return Trans.Get("HomeButtons/RANKING");
            }
        }


        // rate_1_star
        public static string rate_1_star
        {
            get
            {
                // Star counts start at 1, so there is no rate_0_star; r=1 builds exactly this key.
                return Trans.Get("HomeButtons/rate_1_star");
            }
        }


        // rate_2_star
        public static string rate_2_star
        {
            get
            {
                return Trans.Get("HomeButtons/rate_2_star");
            }
        }


        // rate_3_star
        public static string rate_3_star
        {
            get
            {
                return Trans.Get("HomeButtons/rate_3_star");
            }
        }


        // rate_4_star
        public static string rate_4_star
        {
            get
            {
                return Trans.Get("HomeButtons/rate_4_star");
            }
        }


        // rate_5_star
        public static string rate_5_star
        {
            get
            {
                // The top of the rating range; r=5 builds HomeButtons/rate_5_star.
                return Trans.Get("HomeButtons/rate_5_star");
            }
        }


        // rate_send
        public static string rate_send
        {
            get
            {
                return Trans.Get("HomeButtons/rate_send");
            }
        }


        // rate_the_app
        public static string rate_the_app
        {
            get
            {
                return Trans.Get("HomeButtons/rate_the_app");
            }
        }


        // select_a_start_rate
        public static string select_a_start_rate
        {
            get
            {
                return Trans.Get("HomeButtons/select_a_start_rate");
            }
        }


        // SHOP
        public static string SHOP
        {
            get
            {
                return Trans.Get("HomeButtons/SHOP");
            }
        }


        // SLOTS
        public static string SLOTS
        {
            get
            {
                return Trans.Get("HomeButtons/SLOTS");
            }
        }


        // thanks_for_your_opinion
        public static string thanks_for_your_opinion
        {
            get
            {
                return Trans.Get("HomeButtons/thanks_for_your_opinion");
            }
        }


        // TOURNAMENTS
        public static string TOURNAMENTS
        {
            get
            {
                return Trans.Get("HomeButtons/TOURNAMENTS");
            }
        }


        // would_rate_on_google_play
        public static string would_rate_on_google_play
        {
            get
            {
                // A store-specific text; the itunes counterpart below is its own term, and this
                // file makes no platform check.
                return Trans.Get("HomeButtons/would_rate_on_google_play");
            }
        }


        // would_rate_on_itunes
        public static string would_rate_on_itunes
        {
            get
            {
                // The itunes counterpart of would_rate_on_google_play; the caller picks which one
                // to show.
                return Trans.Get("HomeButtons/would_rate_on_itunes");
            }
        }

    }


    /// <summary>
    /// Terms under Labels/. BACK_HOME, MORE_GAMES, PLAY_AGAIN and SELECT_VENUE have namesakes or
    /// near namesakes elsewhere that read their own keys. LEVEL, POINTS and POSITION differ from
    /// Ranking's Level, Points and Position in case and category, so they are separate terms too.
    /// </summary>
    public static class Labels
    {

        // BACK_HOME
        public static string BACK_HOME
        {
            get
            {
                return Trans.Get("Labels/BACK_HOME");
            }
        }


        // Device
        public static string Device
        {
            get
            {
                return Trans.Get("Labels/Device");
            }
        }


        // LEVEL
        public static string LEVEL
        {
            get
            {
                // Ranking.Level reads Ranking/Level; the case and the category both differ from
                // this key.
                return Trans.Get("Labels/LEVEL");
            }
        }


        // MORE_GAMES
        public static string MORE_GAMES
        {
            get
            {
                return Trans.Get("Labels/MORE_GAMES");
            }
        }


        // NICK
        public static string NICK
        {
            get
            {
                // Login.Nick reads Login/Nick, which differs from this key in category and case.
                return Trans.Get("Labels/NICK");
            }
        }


        // PLATFORM
        public static string PLATFORM
        {
            get
            {
                return Trans.Get("Labels/PLATFORM");
            }
        }


        // PLAY_AGAIN
        public static string PLAY_AGAIN
        {
            get
            {
                return Trans.Get("Labels/PLAY_AGAIN");
            }
        }


        // POINTS
        public static string POINTS
        {
            get
            {
                return Trans.Get("Labels/POINTS");
            }
        }


        // POSITION
        public static string POSITION
        {
            get
            {
                return Trans.Get("Labels/POSITION");
            }
        }


        // SEARCHING_OPPONENTS
        public static string SEARCHING_OPPONENTS
        {
            get
            {
                return Trans.Get("Labels/SEARCHING_OPPONENTS");
            }
        }


        // SELECT_VENUE
        public static string SELECT_VENUE
        {
            get
            {
                // Challenge.SELECT_VENUE reads Challenge/SELECT_VENUE, a separate term.
                return Trans.Get("Labels/SELECT_VENUE");
            }
        }


        // STATUS
        public static string STATUS
        {
            get
            {
                return Trans.Get("Labels/STATUS");
            }
        }


        // USERS_LIST
        public static string USERS_LIST
        {
            get
            {
                // USERS_LIST and USERS_ONLINE are independent terms; neither is derived from the
                // other.
                return Trans.Get("Labels/USERS_LIST");
            }
        }


        // USERS_ONLINE
        public static string USERS_ONLINE
        {
            get
            {
                return Trans.Get("Labels/USERS_ONLINE");
            }
        }

    }


    /// <summary>
    /// A single term under Limbo/. It is reached only through Trans.Limbo.TITLE in this file.
    /// </summary>
    public static class Limbo
    {

        // TITLE
        public static string TITLE
        {
            get
            {
                return Trans.Get("Limbo/TITLE");
            }
        }

    }


    /// <summary>
    /// Terms under Login/. The live_register_to_*_text entries give one text per gated action;
    /// choosing which one to show happens outside this file. Email, Nick and Password have
    /// counterparts elsewhere, such as Labels.NICK and Settings.Password, which read different
    /// keys.
    /// </summary>
    public static class Login
    {

        // accept_autologin_facebook_account_user
        public static string accept_autologin_facebook_account_user
        {
            get
            {
                // The accept and reject autologin texts are separate terms; the reject one appears
                // further down in alphabetical order.
                return Trans.Get("Login/accept_autologin_facebook_account_user");
            }
        }


        // already_casualarena_account
        public static string already_casualarena_account
        {
            get
            {
                return Trans.Get("Login/already_casualarena_account");
            }
        }


        // already_facebook_account_user
        public static string already_facebook_account_user
        {
            get
            {
                return Trans.Get("Login/already_facebook_account_user");
            }
        }


        // confirmation_email_sent
        public static string confirmation_email_sent
        {
            get
            {
                // Looked up as stored; if the text contains %name% tokens, the caller fills them
                // with Vars.
                return Trans.Get("Login/confirmation_email_sent");
            }
        }


        // Email
        public static string Email
        {
            get
            {
                return Trans.Get("Login/Email");
            }
        }


        // EmailOrNick
        public static string EmailOrNick
        {
            get
            {
                return Trans.Get("Login/EmailOrNick");
            }
        }


        // error_email
        public static string error_email
        {
            get
            {
                return Trans.Get("Login/error_email");
            }
        }


        // error_login_bad_credentials
        public static string error_login_bad_credentials
        {
            get
            {
                return Trans.Get("Login/error_login_bad_credentials");
            }
        }


        // error_login_user_disabled
        public static string error_login_user_disabled
        {
            get
            {
                return Trans.Get("Login/error_login_user_disabled");
            }
        }


        // error_nick
        public static string error_nick
        {
            get
            {
                return Trans.Get("Login/error_nick");
            }
        }


        // error_nick_already_exists
        public static string error_nick_already_exists
        {
            get
            {
                return Trans.Get("Login/error_nick_already_exists");
            }
        }


        // error_password
        public static string error_password
        {
            get
            {
                return Trans.Get("Login/error_password");
            }
        }


        // error_register
        public static string error_register
        {
            get
            {
                return Trans.Get("Login/error_register");
            }
        }


        // error_register_guest
        public static string error_register_guest
        {
            get
            {
                return Trans.Get("Login/error_register_guest");
            }
        }


        // error_register_guest_email_already_exists
        public static string error_register_guest_email_already_exists
        {
            get
            {
                // Error terms are plain lookups; which one appears for a given failure is decided
                // by the caller.
                return Trans.Get("Login/error_register_guest_email_already_exists");
            }
        }


        // ForgottenPassword
        public static string ForgottenPassword
        {
            get
            {
                return Trans.Get("Login/ForgottenPassword");
            }
        }


        // live_confirm_account
        public static string live_confirm_account
        {
            get
            {
                return Trans.Get("Login/live_confirm_account");
            }
        }


        // live_confirm_account_button
        public static string live_confirm_account_button
        {
            get
            {
                return Trans.Get("Login/live_confirm_account_button");
            }
        }


        // live_confirm_account_facebook
        public static string live_confirm_account_facebook
        {
            get
            {
                return Trans.Get("Login/live_confirm_account_facebook");
            }
        }


        // live_confirm_account_facebook_button
        public static string live_confirm_account_facebook_button
        {
            get
            {
                // The _facebook and _facebook_button entries are separate from the plain
                // live_confirm_account terms; each key is read independently.
                return Trans.Get("Login/live_confirm_account_facebook_button");
            }
        }


        // live_confirm_account_title
        public static string live_confirm_account_title
        {
            get
            {
                return Trans.Get("Login/live_confirm_account_title");
            }
        }


        // live_confirm_or
        public static string live_confirm_or
        {
            get
            {
                return Trans.Get("Login/live_confirm_or");
            }
        }


        // live_register_are_you_user
        public static string live_register_are_you_user
        {
            get
            {
                return Trans.Get("Login/live_register_are_you_user");
            }
        }


        // live_register_boy_or_girl
        public static string live_register_boy_or_girl
        {
            get
            {
                return Trans.Get("Login/live_register_boy_or_girl");
            }
        }


        // live_register_to_action_text
        public static string live_register_to_action_text
        {
            get
            {
                // One of the live_register_to_*_text family; each gated action has its own key,
                // and no parameter selects among them here.
                return Trans.Get("Login/live_register_to_action_text");
            }
        }


        // live_register_to_buy_coins_text
        public static string live_register_to_buy_coins_text
        {
            get
            {
                return Trans.Get("Login/live_register_to_buy_coins_text");
            }
        }


        // live_register_to_buy_vip_text
        public static string live_register_to_buy_vip_text
        {
            get
            {
                return Trans.Get("Login/live_register_to_buy_vip_text");
            }
        }


        // live_register_to_challenge_text
        public static string live_register_to_challenge_text
        {
            get
            {
                return Trans.Get("Login/live_register_to_challenge_text");
            }
        }


        // live_register_to_chat_text
        public static string live_register_to_chat_text
        {
            get
            {
                return Trans.Get("Login/live_register_to_chat_text");
            }
        }


        // live_register_to_minislots_text
        public static string live_register_to_minislots_text
        {
            get
            {
                return Trans.Get("Login/live_register_to_minislots_text");
            }
        }


        // live_register_to_play_text
        public static string live_register_to_play_text
        {
            get
            {
                return Trans.Get("Login/live_register_to_play_text");
            }
        }


        // live_register_win_500_coins
        public static string live_register_win_500_coins
        {
            get
            {
                // The number is part of the key text, so this property always reads the same term,
                // whatever amount is held elsewhere.
                return Trans.Get("Login/live_register_win_500_coins");
            }
        }


        // Login_
        public static string Login_
        {
            get
            {
                // A member named Login would clash with the enclosing Login class, which C#
                // forbids. The key itself is Login_, so the property name still matches the key
                // text.
                return Trans.Get("Login/Login_");
            }
        }


        // LOGIN_TITLE
        public static string LOGIN_TITLE
        {
            get
            {
                // LOGIN_TITLE and LoginTitle further down are two keys that differ in case and
                // underscore; each is its own term.
                return Trans.Get("Login/LOGIN_TITLE");
            }
        }


        // login_to_start_action_text
        public static string login_to_start_action_text
        {
            get
            {
                return Trans.Get("Login/login_to_start_action_text");
            }
        }


        // LoginTitle
        public static string LoginTitle
        {
            get
            {
                // A separate term from LOGIN_TITLE above, despite the similar name.
                return Trans.Get("Login/LoginTitle");
            }
        }


        // LoginWithEmail
        public static string LoginWithEmail
        {
            get
            {
                return Trans.Get("Login/LoginWithEmail");
            }
        }


        // LoginWithFacebook
        public static string LoginWithFacebook
        {
            get
            {
                return Trans.Get("Login/LoginWithFacebook");
            }
        }


        // LoginWithGooglePlus
        public static string LoginWithGooglePlus
        {
            get
            {
                return Trans.Get("Login/LoginWithGooglePlus");
            }
        }


        // MakeRegister
        public static string MakeRegister
        {
            get
            {
                return Trans.Get("Login/MakeRegister");
            }
        }


        // Nick
        public static string Nick
        {
            get
            {
                return Trans.Get("Login/Nick");
            }
        }


        // Password
        public static string Password
        {
            get
            {
                // Settings.Password reads Settings/Password, a separate term with the same name.
                return Trans.Get("Login/Password");
            }
        }


        // PasswordLogin
        public static string PasswordLogin
        {
            get
            {
                return Trans.Get("Login/PasswordLogin");
            }
        }


        // PlayAsGuest
        public static string PlayAsGuest
        {
            get
            {
                return Trans.Get("Login/PlayAsGuest");
            }
        }


        // PlayOffline
        public static string PlayOffline
        {
            get
            {
                return Trans.Get("Login/PlayOffline");
            }
        }


        // RECOVER_PASSWORD
        public static string RECOVER_PASSWORD
        {
            get
            {
                return Trans.Get("Login/RECOVER_PASSWORD");
            }
        }


        // RecoverPassword_LongText
        public static string RecoverPassword_LongText
        {
            get
            {
                return Trans.Get("Login/RecoverPassword_LongText");
            }
        }


        // REGISTER
        public static string REGISTER
        {
            get
            {
                return Trans.Get("Login/REGISTER");
            }
        }


        // register_nick_facebook
        public static string register_nick_facebook
        {
            get
            {
                // Registration texts are looked up one by one. None of them is built from another,
                // so renaming one key affects only its own property.
                return Trans.Get("Login/register_nick_facebook");
            }
        }


        // RegisterLongText
        public static string RegisterLongText
        {
            get
            {
                return Trans.Get("Login/RegisterLongText");
            }
        }


        // RegisterOnCasualArena
        public static string RegisterOnCasualArena
        {
            get
            {
                return Trans.Get("Login/RegisterOnCasualArena");
            }
        }


        // RegisterOnToPlay
        public static string RegisterOnToPlay
        {
            get
            {
                return Trans.Get("Login/RegisterOnToPlay");
            }
        }


        // RegisterWithEmail
        public static string RegisterWithEmail
        {
            get
            {
                return Trans.Get("Login/RegisterWithEmail");
            }
        }


        // RegisterWithFacebook
        public static string RegisterWithFacebook
        {
            get
            {
                return Trans.Get("Login/RegisterWithFacebook");
            }
        }


        // reject_autologin_facebook_account_user
        public static string reject_autologin_facebook_account_user
        {
            get
            {
                // The counterpart of accept_autologin_facebook_account_user; the two are read from
                // separate keys.
                return Trans.Get("Login/reject_autologin_facebook_account_user");
            }
        }


        // select_avatar_boy_or_girl
        public static string select_avatar_boy_or_girl
        {
            get
            {
                return Trans.Get("Login/select_avatar_boy_or_girl");
            }
        }


        // select_avatar_gender
        public static string select_avatar_gender
        {
            get
            {
                // select_avatar_boy_or_girl, select_avatar_gender and SELECT_SEX are three
                // separate terms.
                return Trans.Get("Login/select_avatar_gender");
            }
        }


        // SELECT_SEX
        public static string SELECT_SEX
        {
            get
            {
                return Trans.Get("Login/SELECT_SEX");
            }
        }

    }


    /// <summary>
    /// Terms under Marketing/. Several keys contain hyphens (become-vip-* and
    /// free-chips-button-sprite). Hyphens are not legal in C# identifiers, so the property names
    /// use underscores instead, and searching the code for a key as written finds only the string,
    /// not the name. The facebook_have_won_* texts carry their amount in the key.
    /// </summary>
    public static class Marketing
    {

        // become-vip-go
        public static string become_vip_go
        {
            get
            {
                // The key keeps its hyphens, while the property become_vip_go turns them into
                // underscores; the two spellings must not be swapped.
                return Trans.Get("Marketing/become-vip-go");
            }
        }


        // become-vip-ios-content
        public static string become_vip_ios_content
        {
            get
            {
                // The ios content and the pc-android content below are separate terms; this file
                // does not pick between them by platform.
                return Trans.Get("Marketing/become-vip-ios-content");
            }
        }


        // become-vip-pc-android-content
        public static string become_vip_pc_android_content
        {
            get
            {
                // The pc-android counterpart of become-vip-ios-content, with hyphens kept in the
                // key.
                return Trans.Get("Marketing/become-vip-pc-android-content");
            }
        }


        // become-vip-title
        public static string become_vip_title
        {
            get
            {
                return Trans.Get("Marketing/become-vip-title");
            }
        }


        // bind_account_facebook
        public static string bind_account_facebook
        {
            get
            {
                return Trans.Get("Marketing/bind_account_facebook");
            }
        }


        // bind_account_facebook_description
        public static string bind_account_facebook_description
        {
            get
            {
                return Trans.Get("Marketing/bind_account_facebook_description");
            }
        }


        // facebook_friends_awards_getted
        public static string facebook_friends_awards_getted
        {
            get
            {
                return Trans.Get("Marketing/facebook_friends_awards_getted");
            }
        }


        // facebook_friends_count
        public static string facebook_friends_count
        {
            get
            {
                return Trans.Get("Marketing/facebook_friends_count");
            }
        }


        // facebook_have_won_1500_coins_message
        public static string facebook_have_won_1500_coins_message
        {
            get
            {
                // The 500, 1500 and 2000 amounts each have a _title and a _message term. An amount
                // a maps to "Marketing/facebook_have_won_" + a + "_coins_message", and any other
                // amount has no term here.
                return Trans.Get("Marketing/facebook_have_won_1500_coins_message");
            }
        }


        // facebook_have_won_1500_coins_title
        public static string facebook_have_won_1500_coins_title
        {
            get
            {
                return Trans.Get("Marketing/facebook_have_won_1500_coins_title");
            }
        }


        // facebook_have_won_2000_coins_message
        public static string facebook_have_won_2000_coins_message
        {
            get
            {
                return Trans.Get("Marketing/facebook_have_won_2000_coins_message");
            }
        }


        // facebook_have_won_2000_coins_title
        public static string facebook_have_won_2000_coins_title
        {
            get
            {
                // Title half of the 2000 pair; the _message term above is read separately.
                return Trans.Get("Marketing/facebook_have_won_2000_coins_title");
            }
        }


        // facebook_have_won_500_coins_message
        public static string facebook_have_won_500_coins_message
        {
            get
            {
                return Trans.Get("Marketing/facebook_have_won_500_coins_message");
            }
        }


        // facebook_have_won_500_coins_title
        public static string facebook_have_won_500_coins_title
        {
            get
            {
                return Trans.Get("Marketing/facebook_have_won_500_coins_title");
            }
        }


        // facebook_invite_all
        public static string facebook_invite_all
        {
            get
            {
                return Trans.Get("Marketing/facebook_invite_all");
            }
        }


        // facebook_invite_button
        public static string facebook_invite_button
        {
            get
            {
                return Trans.Get("Marketing/facebook_invite_button");
            }
        }


        // facebook_invite_friends_title
        public static string facebook_invite_friends_title
        {
            get
            {
                return Trans.Get("Marketing/facebook_invite_friends_title");
            }
        }


        // facebook_more_50
        public static string facebook_more_50
        {
            get
            {
                // facebook_more_50 and facebook_to_50 further down are two separate keys with the
                // number fixed in the text.
                return Trans.Get("Marketing/facebook_more_50");
            }
        }


        // facebook_more_friends_more_coins
        public static string facebook_more_friends_more_coins
        {
            get
            {
                return Trans.Get("Marketing/facebook_more_friends_more_coins");
            }
        }


        // facebook_register_friends_awards_info
        public static string facebook_register_friends_awards_info
        {
            get
            {
                return Trans.Get("Marketing/facebook_register_friends_awards_info");
            }
        }


        // facebook_to_50
        public static string facebook_to_50
        {
            get
            {
                return Trans.Get("Marketing/facebook_to_50");
            }
        }


        // free_chips
        public static string free_chips
        {
            get
            {
                return Trans.Get("Marketing/free_chips");
            }
        }


        // free-chips-button-sprite
        public static string free_chips_button_sprite
        {
            get
            {
                // The hyphenated key is read as a translation term like any other; the property
                // name replaces each hyphen with an underscore.
                return Trans.Get("Marketing/free-chips-button-sprite");
            }
        }


        // get_free_chips_title
        public static string get_free_chips_title
        {
            get
            {
                return Trans.Get("Marketing/get_free_chips_title");
            }
        }


        // invite_facebook_friends
        public static string invite_facebook_friends
        {
            get
            {
                return Trans.Get("Marketing/invite_facebook_friends");
            }
        }


        // invite_facebook_friends_description
        public static string invite_facebook_friends_description
        {
            get
            {
                return Trans.Get("Marketing/invite_facebook_friends_description");
            }
        }


        // login_mobile_gift_opened_text
        public static string login_mobile_gift_opened_text
        {
            get
            {
                // The opened and unopened gift texts are separate title and text pairs, each read
                // on its own.
                return Trans.Get("Marketing/login_mobile_gift_opened_text");
            }
        }


        // login_mobile_gift_opened_title
        public static string login_mobile_gift_opened_title
        {
            get
            {
                return Trans.Get("Marketing/login_mobile_gift_opened_title");
            }
        }


        // login_mobile_gift_text
        public static string login_mobile_gift_text
        {
            get
            {
                return Trans.Get("Marketing/login_mobile_gift_text");
            }
        }


        // login_mobile_gift_title
        public static string login_mobile_gift_title
        {
            get
            {
                return Trans.Get("Marketing/login_mobile_gift_title");
            }
        }


        // minislots_gift_text
        public static string minislots_gift_text
        {
            get
            {
                return Trans.Get("Marketing/minislots_gift_text");
            }
        }


        // minislots_gift_title
        public static string minislots_gift_title
        {
            get
            {
                return Trans.Get("Marketing/minislots_gift_title");
            }
        }


        // play_on_mobile_to_watch_video
        public static string play_on_mobile_to_watch_video
        {
            get
            {
                return Trans.Get("Marketing/play_on_mobile_to_watch_video");
            }
        }


        // play_on_mobile_to_watch_video_title
        public static string play_on_mobile_to_watch_video_title
        {
            get
            {
                // The _title entry pairs with play_on_mobile_to_watch_video above; both are plain
                // lookups.
                return Trans.Get("Marketing/play_on_mobile_to_watch_video_title");
            }
        }


        // show_video
        public static string show_video
        {
            get
            {
                return Trans.Get("Marketing/show_video");
            }
        }


        // show_video_description
        public static string show_video_description
        {
            get
            {
                return Trans.Get("Marketing/show_video_description");
            }
        }


        // video_not_available
        public static string video_not_available
        {
            get
            {
                // Looked up like any text, so an empty entry in the table comes back empty,
                // because Get has no fallback.
                return Trans.Get("Marketing/video_not_available");
            }
        }

    }


    /// <summary>
    /// Terms under MatchesList/. month_1 to month_12 are declared in string order, so month_10 to
    /// month_12 come right after month_1. A month number m maps to "MatchesList/month_" + m; for
    /// example, m=3 gives month_3. The relative-time texts split by count: second_1_ago,
    /// minute_1_ago and hour_1_ago are singular forms beside seconds_ago, minutes_ago and
    /// hours_ago, and days use yesterday and days_ago.
    /// </summary>
    public static class MatchesList
    {

        // CURRENT_MATCHES
        public static string CURRENT_MATCHES
        {
            get
            {
                // HomeButtons.CURRENT_MATCHES reads HomeButtons/CURRENT_MATCHES, a separate term.
                return Trans.Get("MatchesList/CURRENT_MATCHES");
            }
        }


        // Date_dots
        public static string Date_dots
        {
            get
            {
                return Trans.Get("MatchesList/Date_dots");
            }
        }


        // days_ago
        public static string days_ago
        {
            get
            {
                // There is no day_1_ago term in this class. The single-day case has the separate
                // yesterday term instead.
                return Trans.Get("MatchesList/days_ago");
            }
        }


        // disconnection
        public static string disconnection
        {
            get
            {
                return Trans.Get("MatchesList/disconnection");
            }
        }


        // Duration
        public static string Duration
        {
            get
            {
                return Trans.Get("MatchesList/Duration");
            }
        }


        // HISTORY
        public static string HISTORY
        {
            get
            {
                // HomeButtons.HISTORY reads its own key; the two can hold different text.
                return Trans.Get("MatchesList/HISTORY");
            }
        }


        // hour_1_ago
        public static string hour_1_ago
        {
            get
            {
                // Singular counterpart of hours_ago; the caller decides which one is shown.
                return Trans.Get("MatchesList/hour_1_ago");
            }
        }


        // hours_ago
        public static string hours_ago
        {
            get
            {
                return Trans.Get("MatchesList/hours_ago");
            }
        }


        // JOIN_SPECTATOR
        public static string JOIN_SPECTATOR
        {
            get
            {
                return Trans.Get("MatchesList/JOIN_SPECTATOR");
            }
        }


        // MATCH_INFORMATION
        public static string MATCH_INFORMATION
        {
            get
            {
                return Trans.Get("MatchesList/MATCH_INFORMATION");
            }
        }


        // match_not_accessible
        public static string match_not_accessible
        {
            get
            {
                return Trans.Get("MatchesList/match_not_accessible");
            }
        }


        // minute_1_ago
        public static string minute_1_ago
        {
            get
            {
                // Singular counterpart of minutes_ago, read from its own key.
                return Trans.Get("MatchesList/minute_1_ago");
            }
        }


        // minutes
        public static string minutes
        {
            get
            {
                // minutes and seconds are bare unit words, separate from the *_ago phrases.
                return Trans.Get("MatchesList/minutes");
            }
        }


        // minutes_ago
        public static string minutes_ago
        {
            get
            {
                return Trans.Get("MatchesList/minutes_ago");
            }
        }


        // month_1
        public static string month_1
        {
            get
            {
                // Month numbers run from 1 to 12 with no month_0, so a zero-based month index
                // needs +1 before the key is built.
                return Trans.Get("MatchesList/month_1");
            }
        }


        // month_10
        public static string month_10
        {
            get
            {
                // Declared right after month_1 because of string ordering; m=10 builds this key.
                return Trans.Get("MatchesList/month_10");
            }
        }


        // month_11
        public static string month_11
        {
            get
            {
                return Trans.Get("MatchesList/month_11");
            }
        }


        // month_12
        public static string month_12
        {
            get
            {
                // The highest month; m=13 would build a key this class does not list.
                return Trans.Get("MatchesList/month_12");
            }
        }


        // month_2
        public static string month_2
        {
            get
            {
                // month_2 follows month_12 in declaration order, but numerically it is the second
                // month.
                return Trans.Get("MatchesList/month_2");
            }
        }


        // month_3
        public static string month_3
        {
            get
            {
                return Trans.Get("MatchesList/month_3");
            }
        }


        // month_4
        public static string month_4
        {
            get
            {
                return Trans.Get("MatchesList/month_4");
            }
        }


        // month_5
        public static string month_5
        {
            get
            {
                return Trans.Get("MatchesList/month_5");
            }
        }


        // month_6
        public static string month_6
        {
            get
            {
                return Trans.Get("MatchesList/month_6");
            }
        }


        // month_7
        public static string month_7
        {
            get
            {
                return Trans.Get("MatchesList/month_7");
            }
        }


        // month_8
        public static string month_8
        {
            get
            {
                return Trans.Get("MatchesList/month_8");
            }
        }


        // month_9
        public static string month_9
        {
            get
            {
                // The last month in declaration order, not the last month of the year; month_12
                // holds that place.
                return Trans.Get("MatchesList/month_9");
            }
        }


        // null_match
        public static string null_match
        {
            get
            {
                // Looked up unchanged like every other term in this class.
                return Trans.Get("MatchesList/null_match");
            }
        }


        // second_1_ago
        public static string second_1_ago
        {
            get
            {
                // Singular counterpart of seconds_ago.
                return Trans.Get("MatchesList/second_1_ago");
            }
        }


        // seconds
        public static string seconds
        {
            get
            {
                return Trans.Get("MatchesList/seconds");
            }
        }


        // seconds_ago
        public static string seconds_ago
        {
            get
            {
                return Trans.Get("MatchesList/seconds_ago");
            }
        }


        // WATCH_MATCH
        public static string WATCH_MATCH
        {
            get
            {
                return Trans.Get("MatchesList/WATCH_MATCH");
            }
        }


        // WatchNotReadyYet
        public static string WatchNotReadyYet
        {
            get
            {
                // Mixed-case key, copied exactly into the property name.
                return Trans.Get("MatchesList/WatchNotReadyYet");
            }
        }


        // yesterday
        public static string yesterday
        {
            get
            {
                // Used in place of a day_1_ago form, which this class does not have.
                return Trans.Get("MatchesList/yesterday");
            }
        }

    }


    /// <summary>
    /// Terms under MiniSlots/. The *_category_title entries mirror Avatarometer's set except
    /// background_category_title, which exists only there, and both sets are separate terms. The
    /// design_game_* keys use the same three-character codes as Shop's *_design_title keys. The
    /// collectible_* keys with hyphens (classic-tales, fast-food, wild-west) map to underscore
    /// property names.
    /// </summary>
    public static class MiniSlots
    {

        // baseclothes_category_title
        public static string baseclothes_category_title
        {
            get
            {
                // Avatarometer.baseclothes_category_title reads a different key, so the two
                // category lists are translated separately.
                return Trans.Get("MiniSlots/baseclothes_category_title");
            }
        }


        // beard_category_title
        public static string beard_category_title
        {
            get
            {
                return Trans.Get("MiniSlots/beard_category_title");
            }
        }


        // BetButton_hover
        public static string BetButton_hover
        {
            get
            {
                // The hover, normal and pressed entries are three separate terms; they are
                // returned as stored text.
                return Trans.Get("MiniSlots/BetButton_hover");
            }
        }


        // BetButton_normal
        public static string BetButton_normal
        {
            get
            {
                return Trans.Get("MiniSlots/BetButton_normal");
            }
        }


        // BetButton_pressed
        public static string BetButton_pressed
        {
            get
            {
                return Trans.Get("MiniSlots/BetButton_pressed");
            }
        }


        // body_category_title
        public static string body_category_title
        {
            get
            {
                return Trans.Get("MiniSlots/body_category_title");
            }
        }


        // bonus_title_avatar
        public static string bonus_title_avatar
        {
            get
            {
                // The bonus_title_* entries differ only in their last word; each is a fixed key
                // with no parameter.
                return Trans.Get("MiniSlots/bonus_title_avatar");
            }
        }


        // bonus_title_collectible
        public static string bonus_title_collectible
        {
            get
            {
                return Trans.Get("MiniSlots/bonus_title_collectible");
            }
        }


        // bonus_title_design
        public static string bonus_title_design
        {
            get
            {
                return Trans.Get("MiniSlots/bonus_title_design");
            }
        }


        // bonus_title_phrase
        public static string bonus_title_phrase
        {
            get
            {
                return Trans.Get("MiniSlots/bonus_title_phrase");
            }
        }


        // cheekbones_category_title
        public static string cheekbones_category_title
        {
            get
            {
                return Trans.Get("MiniSlots/cheekbones_category_title");
            }
        }


        // choose_a_card
        public static string choose_a_card
        {
            get
            {
                return Trans.Get("MiniSlots/choose_a_card");
            }
        }


        // collectible_animals
        public static string collectible_animals
        {
            get
            {
                return Trans.Get("MiniSlots/collectible_animals");
            }
        }


        // collectible_camping
        public static string collectible_camping
        {
            get
            {
                return Trans.Get("MiniSlots/collectible_camping");
            }
        }


        // collectible_classic
        public static string collectible_classic
        {
            get
            {
                return Trans.Get("MiniSlots/collectible_classic");
            }
        }


        // collectible_classic-tales
        public static string collectible_classic_tales
        {
            get
            {
                // The key has a hyphen in classic-tales; the property name has an underscore in
                // its place.
                return Trans.Get("MiniSlots/collectible_classic-tales");
            }
        }


        // collectible_fast-food
        public static string collectible_fast_food
        {
            get
            {
                // The key contains fast-food with a hyphen, which the property name turns into
                // fast_food.
                return Trans.Get("MiniSlots/collectible_fast-food");
            }
        }


        // collectible_hollywood
        public static string collectible_hollywood
        {
            get
            {
                return Trans.Get("MiniSlots/collectible_hollywood");
            }
        }


        // collectible_horror
        public static string collectible_horror
        {
            get
            {
                return Trans.Get("MiniSlots/collectible_horror");
            }
        }


        // collectible_landmarks
        public static string collectible_landmarks
        {
            get
            {
                return Trans.Get("MiniSlots/collectible_landmarks");
            }
        }


        // collectible_pirates
        public static string collectible_pirates
        {
            get
            {
                return Trans.Get("MiniSlots/collectible_pirates");
            }
        }


        // collectible_space
        public static string collectible_space
        {
            get
            {
                return Trans.Get("MiniSlots/collectible_space");
            }
        }


        // collectible_wild-west
        public static string collectible_wild_west
        {
            get
            {
                // The key contains wild-west with a hyphen, which the property name turns into
                // wild_west.
                return Trans.Get("MiniSlots/collectible_wild-west");
            }
        }


        // collectibles_play_minislots
        public static string collectibles_play_minislots
        {
            get
            {
                return Trans.Get("MiniSlots/collectibles_play_minislots");
            }
        }


        // collectibles_to_next_topic
        public static string collectibles_to_next_topic
        {
            get
            {
                // The plural form; collectibles_to_next_topic_single below is the singular term,
                // and the caller picks by count.
                return Trans.Get("MiniSlots/collectibles_to_next_topic");
            }
        }


        // collectibles_to_next_topic_single
        public static string collectibles_to_next_topic_single
        {
            get
            {
                // Singular counterpart of collectibles_to_next_topic.
                return Trans.Get("MiniSlots/collectibles_to_next_topic_single");
            }
        }


        // design_game_ba8
        public static string design_game_ba8
        {
            get
            {
                // The design_game_* codes match the prefixes of Shop's *_design_title keys; each
                // code is fixed text in the key, not a parameter.
                return Trans.Get("MiniSlots/design_game_ba8");
            }
        }


        // design_game_ba9
        public static string design_game_ba9
        {
            get
            {
                return Trans.Get("MiniSlots/design_game_ba9");
            }
        }


        // design_game_bri
        public static string design_game_bri
        {
            get
            {
                return Trans.Get("MiniSlots/design_game_bri");
            }
        }


        // design_game_car
        public static string design_game_car
        {
            get
            {
                return Trans.Get("MiniSlots/design_game_car");
            }
        }


        // design_game_che
        public static string design_game_che
        {
            get
            {
                return Trans.Get("MiniSlots/design_game_che");
            }
        }


        // design_game_chi
        public static string design_game_chi
        {
            get
            {
                return Trans.Get("MiniSlots/design_game_chi");
            }
        }


        // design_game_co4
        public static string design_game_co4
        {
            get
            {
                return Trans.Get("MiniSlots/design_game_co4");
            }
        }


        // design_game_css
        public static string design_game_css
        {
            get
            {
                return Trans.Get("MiniSlots/design_game_css");
            }
        }


        // design_game_dom
        public static string design_game_dom
        {
            get
            {
                return Trans.Get("MiniSlots/design_game_dom");
            }
        }


        // design_game_par
        public static string design_game_par
        {
            get
            {
                return Trans.Get("MiniSlots/design_game_par");
            }
        }


        // design_game_tut
        public static string design_game_tut
        {
            get
            {
                return Trans.Get("MiniSlots/design_game_tut");
            }
        }


        // earrings_category_title
        public static string earrings_category_title
        {
            get
            {
                return Trans.Get("MiniSlots/earrings_category_title");
            }
        }


        // ears_category_title
        public static string ears_category_title
        {
            get
            {
                return Trans.Get("MiniSlots/ears_category_title");
            }
        }


        // eyebrows_category_title
        public static string eyebrows_category_title
        {
            get
            {
                return Trans.Get("MiniSlots/eyebrows_category_title");
            }
        }


        // eyefeature_category_title
        public static string eyefeature_category_title
        {
            get
            {
                return Trans.Get("MiniSlots/eyefeature_category_title");
            }
        }


        // eyes_category_title
        public static string eyes_category_title
        {
            get
            {
                return Trans.Get("MiniSlots/eyes_category_title");
            }
        }


        // forehead_category_title
        public static string forehead_category_title
        {
            get
            {
                return Trans.Get("MiniSlots/forehead_category_title");
            }
        }


        // free_spin
        public static string free_spin
        {
            get
            {
                // free_spin and free_spins are a singular and plural pair read from separate keys.
                return Trans.Get("MiniSlots/free_spin");
            }
        }


        // free_spins
        public static string free_spins
        {
            get
            {
                return Trans.Get("MiniSlots/free_spins");
            }
        }


        // glasses_category_title
        public static string glasses_category_title
        {
            get
            {
                return Trans.Get("MiniSlots/glasses_category_title");
            }
        }


        // hair_category_title
        public static string hair_category_title
        {
            get
            {
                return Trans.Get("MiniSlots/hair_category_title");
            }
        }


        // head_category_title
        public static string head_category_title
        {
            get
            {
                return Trans.Get("MiniSlots/head_category_title");
            }
        }


        // headpiece_category_title
        public static string headpiece_category_title
        {
            get
            {
                return Trans.Get("MiniSlots/headpiece_category_title");
            }
        }


        // misc_category_title
        public static string misc_category_title
        {
            get
            {
                return Trans.Get("MiniSlots/misc_category_title");
            }
        }


        // moustache_category_title
        public static string moustache_category_title
        {
            get
            {
                return Trans.Get("MiniSlots/moustache_category_title");
            }
        }


        // mouth_category_title
        public static string mouth_category_title
        {
            get
            {
                return Trans.Get("MiniSlots/mouth_category_title");
            }
        }


        // mouthfeature_category_title
        public static string mouthfeature_category_title
        {
            get
            {
                return Trans.Get("MiniSlots/mouthfeature_category_title");
            }
        }


        // neckpiece_category_title
        public static string neckpiece_category_title
        {
            get
            {
                return Trans.Get("MiniSlots/neckpiece_category_title");
            }
        }


        // nose_category_title
        public static string nose_category_title
        {
            get
            {
                return Trans.Get("MiniSlots/nose_category_title");
            }
        }


        // not_change_bet_when_free_spin
        public static string not_change_bet_when_free_spin
        {
            get
            {
                // Read on every access, so the text follows whatever the source holds at that
                // moment.
                return Trans.Get("MiniSlots/not_change_bet_when_free_spin");
            }
        }


        // not_enough_money
        public static string not_enough_money
        {
            get
            {
                // Shop.not_enough_money and Slots.not_enough_money read their own keys, so the
                // three can differ.
                return Trans.Get("MiniSlots/not_enough_money");
            }
        }


        // PrizePanelFreeSlot
        public static string PrizePanelFreeSlot
        {
            get
            {
                return Trans.Get("MiniSlots/PrizePanelFreeSlot");
            }
        }


        // PrizeTableDiamondText
        public static string PrizeTableDiamondText
        {
            get
            {
                return Trans.Get("MiniSlots/PrizeTableDiamondText");
            }
        }


        // PrizeTableFreeSlotText
        public static string PrizeTableFreeSlotText
        {
            get
            {
                return Trans.Get("MiniSlots/PrizeTableFreeSlotText");
            }
        }


        // PrizeTableTitle
        public static string PrizeTableTitle
        {
            get
            {
                return Trans.Get("MiniSlots/PrizeTableTitle");
            }
        }


        // SoundCoreDisabled
        public static string SoundCoreDisabled
        {
            get
            {
                // Looked up as text like every other member here.
                return Trans.Get("MiniSlots/SoundCoreDisabled");
            }
        }


        // topclothes_category_title
        public static string topclothes_category_title
        {
            get
            {
                // The last of the category titles that mirror Avatarometer's set.
                return Trans.Get("MiniSlots/topclothes_category_title");
            }
        }

    }


    /// <summary>
    /// Five terms under Notifications/. AbandonMatch and AbandonOfflineMatch are separate terms,
    /// and callers choose which one to show.
    /// </summary>
    public static class Notifications
    {

        // AbandonMatch
        public static string AbandonMatch
        {
            get
            {
                return Trans.Get("Notifications/AbandonMatch");
            }
        }


        // AbandonOfflineMatch
        public static string AbandonOfflineMatch
        {
            get
            {
                return Trans.Get("Notifications/AbandonOfflineMatch");
            }
        }


        // cheat_notification
        public static string cheat_notification
        {
            get
            {
                // A plain lookup; any %name% tokens it contains are left for the caller to fill
                // with Vars.
                return Trans.Get("Notifications/cheat_notification");
            }
        }


        // UNDER_MAINTENANCE
        public static string UNDER_MAINTENANCE
        {
            get
            {
                return Trans.Get("Notifications/UNDER_MAINTENANCE");
            }
        }


        // under_maintenance_message
        public static string under_maintenance_message
        {
            get
            {
                // UNDER_MAINTENANCE and under_maintenance_message are two keys that differ in case
                // and suffix, so each is its own term.
                return Trans.Get("Notifications/under_maintenance_message");
            }
        }

    }


    /// <summary>
    /// Eighty terms under Phrases/: ten sets numbered 0 to 9, each with items 1 to 7 and a title.
    /// GetPhrase reaches the same terms by name at run time, so set s, item i is "Phrases/set_" + s
    /// + "_" + i, and a set's title is "Phrases/set_" + s + "_title". For s=3 and i=5 the key is
    /// Phrases/set_3_5. Items start at 1 while sets start at 0.
    /// </summary>
    public static class Phrases
    {

        // set_0_1
        public static string set_0_1
        {
            get
            {
                // The first item of set 0. Item numbering begins at 1 in every set, so set_0_1 is
                // the first item and set_0_7 the last.
                return Trans.Get("Phrases/set_0_1");
            }
        }


        // set_0_2
        public static string set_0_2
        {
            get
            {
                return Trans.Get("Phrases/set_0_2");
            }
        }


        // set_0_3
        public static string set_0_3
        {
            get
            {
                return Trans.Get("Phrases/set_0_3");
            }
        }


        // set_0_4
        public static string set_0_4
        {
            get
            {
                return Trans.Get("Phrases/set_0_4");
            }
        }


        // set_0_5
        public static string set_0_5
        {
            get
            {
                return Trans.Get("Phrases/set_0_5");
            }
        }


        // set_0_6
        public static string set_0_6
        {
            get
            {
                return Trans.Get("Phrases/set_0_6");
            }
        }


        // set_0_7
        public static string set_0_7
        {
            get
            {
                // The seventh and last item of set 0; an eighth item would build set_0_8, which
                // this class does not list.
                return Trans.Get("Phrases/set_0_7");
            }
        }


        // set_0_title
        public static string set_0_title
        {
            get
            {
                // Each set's title follows its seven items under the suffix _title; a phrase Name
                // of "set_0_title" passed to GetPhrase reads this same term.
                return Trans.Get("Phrases/set_0_title");
            }
        }


        // set_1_1
        public static string set_1_1
        {
            get
            {
                // Set 1 follows the same layout as set 0: items _1 to _7, then _title.
                return Trans.Get("Phrases/set_1_1");
            }
        }


        // set_1_2
        public static string set_1_2
        {
            get
            {
                return Trans.Get("Phrases/set_1_2");
            }
        }


        // set_1_3
        public static string set_1_3
        {
            get
            {
                return Trans.Get("Phrases/set_1_3");
            }
        }


        // set_1_4
        public static string set_1_4
        {
            get
            {
                return Trans.Get("Phrases/set_1_4");
            }
        }


        // set_1_5
        public static string set_1_5
        {
            get
            {
                return Trans.Get("Phrases/set_1_5");
            }
        }


        // set_1_6
        public static string set_1_6
        {
            get
            {
                return Trans.Get("Phrases/set_1_6");
            }
        }


        // set_1_7
        public static string set_1_7
        {
            get
            {
                return Trans.Get("Phrases/set_1_7");
            }
        }


        // set_1_title
        public static string set_1_title
        {
            get
            {
                // The title of set 1; s=1 builds Phrases/set_1_title.
                return Trans.Get("Phrases/set_1_title");
            }
        }


        // set_2_1
        public static string set_2_1
        {
            get
            {
                return Trans.Get("Phrases/set_2_1");
            }
        }


        // set_2_2
        public static string set_2_2
        {
            get
            {
                return Trans.Get("Phrases/set_2_2");
            }
        }


        // set_2_3
        public static string set_2_3
        {
            get
            {
                return Trans.Get("Phrases/set_2_3");
            }
        }


        // set_2_4
        public static string set_2_4
        {
            get
            {
                return Trans.Get("Phrases/set_2_4");
            }
        }


        // set_2_5
        public static string set_2_5
        {
            get
            {
                return Trans.Get("Phrases/set_2_5");
            }
        }


        // set_2_6
        public static string set_2_6
        {
            get
            {
                return Trans.Get("Phrases/set_2_6");
            }
        }


        // set_2_7
        public static string set_2_7
        {
            get
            {
                return Trans.Get("Phrases/set_2_7");
            }
        }


        // set_2_title
        public static string set_2_title
        {
            get
            {
                return Trans.Get("Phrases/set_2_title");
            }
        }


        // set_3_1
        public static string set_3_1
        {
            get
            {
                // For s=3 and i=1, GetPhrase with Name "set_3_1" reads this same term.
                return Trans.Get("Phrases/set_3_1");
            }
        }


        // set_3_2
        public static string set_3_2
        {
            get
            {
                return Trans.Get("Phrases/set_3_2");
            }
        }


        // set_3_3
        public static string set_3_3
        {
            get
            {
                return Trans.Get("Phrases/set_3_3");
            }
        }


        // set_3_4
        public static string set_3_4
        {
            get
            {
                return Trans.Get("Phrases/set_3_4");
            }
        }


        // set_3_5
        public static string set_3_5
        {
            get
            {
                // The worked case from the class comment: s=3 and i=5 give Phrases/set_3_5, read
                // by this property.
                return Trans.Get("Phrases/set_3_5");
            }
        }


        // set_3_6
        public static string set_3_6
        {
            get
            {
                return Trans.Get("Phrases/set_3_6");
            }
        }


        // set_3_7
        public static string set_3_7
        {
            get
            {
                return Trans.Get("Phrases/set_3_7");
            }
        }


        // set_3_title
        public static string set_3_title
        {
            get
            {
                return Trans.Get("Phrases/set_3_title");
            }
        }


        // set_4_1
        public static string set_4_1
        {
            get
            {
                return Trans.Get("Phrases/set_4_1");
            }
        }


        // set_4_2
        public static string set_4_2
        {
            get
            {
                return Trans.Get("Phrases/set_4_2");
            }
        }


        // set_4_3
        public static string set_4_3
        {
            get
            {
                return Trans.Get("Phrases/set_4_3");
            }
        }


        // set_4_4
        public static string set_4_4
        {
            get
            {
                return Trans.Get("Phrases/set_4_4");
            }
        }


        // set_4_5
        public static string set_4_5
        {
            get
            {
                return Trans.Get("Phrases/set_4_5");
            }
        }


        // set_4_6
        public static string set_4_6
        {
            get
            {
                return Trans.Get("Phrases/set_4_6");
            }
        }


        // set_4_7
        public static string set_4_7
        {
            get
            {
                return Trans.Get("Phrases/set_4_7");
            }
        }


        // set_4_title
        public static string set_4_title
        {
            get
            {
                return Trans.Get("Phrases/set_4_title");
            }
        }


        // set_5_1
        public static string set_5_1
        {
            get
            {
                // Set 5 begins here and follows the same layout as every other set.
                return Trans.Get("Phrases/set_5_1");
            }
        }


        // set_5_2
        public static string set_5_2
        {
            get
            {
                return Trans.Get("Phrases/set_5_2");
            }
        }


        // set_5_3
        public static string set_5_3
        {
            get
            {
                return Trans.Get("Phrases/set_5_3");
            }
        }


        // set_5_4
        public static string set_5_4
        {
            get
            {
                return Trans.Get("Phrases/set_5_4");
            }
        }


        // set_5_5
        public static string set_5_5
        {
            get
            {
                return Trans.Get("Phrases/set_5_5");
            }
        }


        // set_5_6
        public static string set_5_6
        {
            get
            {
                return Trans.Get("Phrases/set_5_6");
            }
        }


        // set_5_7
        public static string set_5_7
        {
            get
            {
                return Trans.Get("Phrases/set_5_7");
            }
        }


        // set_5_title
        public static string set_5_title
        {
            get
            {
                return Trans.Get("Phrases/set_5_title");
            }
        }


        // set_6_1
        public static string set_6_1
        {
            get
            {
                return Trans.Get("Phrases/set_6_1");
            }
        }


        // set_6_2
        public static string set_6_2
        {
            get
            {
                return Trans.Get("Phrases/set_6_2");
            }
        }


        // set_6_3
        public static string set_6_3
        {
            get
            {
                return Trans.Get("Phrases/set_6_3");
            }
        }


        // set_6_4
        public static string set_6_4
        {
            get
            {
                return Trans.Get("Phrases/set_6_4");
            }
        }


        // set_6_5
        public static string set_6_5
        {
            get
            {
                return Trans.Get("Phrases/set_6_5");
            }
        }


        // set_6_6
        public static string set_6_6
        {
            get
            {
                return Trans.Get("Phrases/set_6_6");
            }
        }


        // set_6_7
        public static string set_6_7
        {
            get
            {
                return Trans.Get("Phrases/set_6_7");
            }
        }


        // set_6_title
        public static string set_6_title
        {
            get
            {
                // Title of set 6, in the same position as the other titles: after item _7.
                return Trans.Get("Phrases/set_6_title");
            }
        }


        // set_7_1
        public static string set_7_1
        {
            get
            {
                return Trans.Get("Phrases/set_7_1");
            }
        }


        // set_7_2
        public static string set_7_2
        {
            get
            {
                return Trans.Get("Phrases/set_7_2");
            }
        }


        // set_7_3
        public static string set_7_3
        {
            get
            {
                return Trans.Get("Phrases/set_7_3");
            }
        }


        // set_7_4
        public static string set_7_4
        {
            get
            {
                return Trans.Get("Phrases/set_7_4");
            }
        }


        // set_7_5
        public static string set_7_5
        {
            get
            {
                return Trans.Get("Phrases/set_7_5");
            }
        }


        // set_7_6
        public static string set_7_6
        {
            get
            {
                return Trans.Get("Phrases/set_7_6");
            }
        }


        // set_7_7
        public static string set_7_7
        {
            get
            {
                return Trans.Get("Phrases/set_7_7");
            }
        }


        // set_7_title
        public static string set_7_title
        {
            get
            {
                return Trans.Get("Phrases/set_7_title");
            }
        }


        // set_8_1
        public static string set_8_1
        {
            get
            {
                // Set 8 starts here; its items and title keep the same numbering.
                return Trans.Get("Phrases/set_8_1");
            }
        }


        // set_8_2
        public static string set_8_2
        {
            get
            {
                return Trans.Get("Phrases/set_8_2");
            }
        }


        // set_8_3
        public static string set_8_3
        {
            get
            {
                return Trans.Get("Phrases/set_8_3");
            }
        }


        // set_8_4
        public static string set_8_4
        {
            get
            {
                return Trans.Get("Phrases/set_8_4");
            }
        }


        // set_8_5
        public static string set_8_5
        {
            get
            {
                return Trans.Get("Phrases/set_8_5");
            }
        }


        // set_8_6
        public static string set_8_6
        {
            get
            {
                return Trans.Get("Phrases/set_8_6");
            }
        }


        // set_8_7
        public static string set_8_7
        {
            get
            {
                return Trans.Get("Phrases/set_8_7");
            }
        }


        // set_8_title
        public static string set_8_title
        {
            get
            {
                return Trans.Get("Phrases/set_8_title");
            }
        }


        // set_9_1
        public static string set_9_1
        {
            get
            {
                return Trans.Get("Phrases/set_9_1");
            }
        }


        // set_9_2
        public static string set_9_2
        {
            get
            {
                return Trans.Get("Phrases/set_9_2");
            }
        }


        // set_9_3
        public static string set_9_3
        {
            get
            {
                return Trans.Get("Phrases/set_9_3");
            }
        }


        // set_9_4
        public static string set_9_4
        {
            get
            {
                return Trans.Get("Phrases/set_9_4");
            }
        }


        // set_9_5
        public static string set_9_5
        {
            get
            {
                return Trans.Get("Phrases/set_9_5");
            }
        }


        // set_9_6
        public static string set_9_6
        {
            get
            {
                return Trans.Get("Phrases/set_9_6");
            }
        }


        // set_9_7
        public static string set_9_7
        {
            get
            {
                return Trans.Get("Phrases/set_9_7");
            }
        }


        // set_9_title
        public static string set_9_title
        {
            get
            {
                // The last set. A set number of 10 or more has no property here, and through
                // GetPhrase it would ask for a term this class does not list.
                return Trans.Get("Phrases/set_9_title");
            }
        }

    }


    /// <summary>
    /// Terms under Ranking/. The FILTER_* and RANKING_* entries are separate term families. Level,
    /// Points and Position differ from Labels.LEVEL, POINTS and POSITION in case and category, so
    /// they read different terms.
    /// </summary>
    public static class Ranking
    {

        // country
        public static string country
        {
            get
            {
                // Lower-case country is a separate key from Settings.Country and from the
                // Countries class.
                return Trans.Get("Ranking/country");
            }
        }


        // FILTER_COUNTRY
        public static string FILTER_COUNTRY
        {
            get
            {
                return Trans.Get("Ranking/FILTER_COUNTRY");
            }
        }


        // FILTER_FRIENDS
        public static string FILTER_FRIENDS
        {
            get
            {
                return Trans.Get("Ranking/FILTER_FRIENDS");
            }
        }


        // FILTER_GENERAL
        public static string FILTER_GENERAL
        {
            get
            {
                // Each FILTER_* entry is its own key; no filter value is turned into a key in this
                // file.
                return Trans.Get("Ranking/FILTER_GENERAL");
            }
        }


        // FILTER_ME
        public static string FILTER_ME
        {
            get
            {
                return Trans.Get("Ranking/FILTER_ME");
            }
        }


        // FILTER_MONTHLY
        public static string FILTER_MONTHLY
        {
            get
            {
                return Trans.Get("Ranking/FILTER_MONTHLY");
            }
        }


        // FILTER_TOP
        public static string FILTER_TOP
        {
            get
            {
                return Trans.Get("Ranking/FILTER_TOP");
            }
        }


        // Level
        public static string Level
        {
            get
            {
                return Trans.Get("Ranking/Level");
            }
        }


        // Points
        public static string Points
        {
            get
            {
                // Labels.POINTS reads Labels/POINTS; case and category both differ.
                return Trans.Get("Ranking/Points");
            }
        }


        // Position
        public static string Position
        {
            get
            {
                // Labels.POSITION reads a different key, so the two position labels are translated
                // separately.
                return Trans.Get("Ranking/Position");
            }
        }


        // RANKING_COUNTRY
        public static string RANKING_COUNTRY
        {
            get
            {
                return Trans.Get("Ranking/RANKING_COUNTRY");
            }
        }


        // RANKING_FRIENDS
        public static string RANKING_FRIENDS
        {
            get
            {
                return Trans.Get("Ranking/RANKING_FRIENDS");
            }
        }


        // RANKING_GENERAL
        public static string RANKING_GENERAL
        {
            get
            {
                // The RANKING_* entries are looked up independently of the FILTER_* ones, even
                // where their suffixes match.
                return Trans.Get("Ranking/RANKING_GENERAL");
            }
        }


        // RANKING_MONTH
        public static string RANKING_MONTH
        {
            get
            {
                return Trans.Get("Ranking/RANKING_MONTH");
            }
        }


        // User
        public static string User
        {
            get
            {
                // A single-word key read like the rest; it is unrelated to the UserProfile class.
                return Trans.Get("Ranking/User");
            }
        }

    }


    /// <summary>
    /// Terms under Reconnection/. application_on_background_on_mobile and
    /// application_on_background_on_Webgl are per-platform texts, and nothing here checks the
    /// platform. CONNECTION_FAIL and CONNECTION_LOST are separate terms.
    /// </summary>
    public static class Reconnection
    {

        // application_on_background_on_mobile
        public static string application_on_background_on_mobile
        {
            get
            {
                // The mobile variant; the Webgl variant below is its own term.
                return Trans.Get("Reconnection/application_on_background_on_mobile");
            }
        }


        // application_on_background_on_Webgl
        public static string application_on_background_on_Webgl
        {
            get
            {
                // The Webgl variant, with the key's mixed case kept as is.
                return Trans.Get("Reconnection/application_on_background_on_Webgl");
            }
        }


        // CONNECTION_FAIL
        public static string CONNECTION_FAIL
        {
            get
            {
                return Trans.Get("Reconnection/CONNECTION_FAIL");
            }
        }


        // CONNECTION_LOST
        public static string CONNECTION_LOST
        {
            get
            {
                return Trans.Get("Reconnection/CONNECTION_LOST");
            }
        }


        // disconnection_invalid_match
        public static string disconnection_invalid_match
        {
            get
            {
                // Each disconnection text is a fixed key; which one appears is decided by the
                // caller.
                return Trans.Get("Reconnection/disconnection_invalid_match");
            }
        }


        // disconnexion_error_game
        public static string disconnexion_error_game
        {
            get
            {
                return Trans.Get("Reconnection/disconnexion_error_game");
            }
        }


        // HELP
        public static string HELP
        {
            get
            {
                return Trans.Get("Reconnection/HELP");
            }
        }


        // logged_in_other_device
        public static string logged_in_other_device
        {
            get
            {
                // Read on every access, so text changes in the source show on the next read.
                return Trans.Get("Reconnection/logged_in_other_device");
            }
        }


        // login_new_user
        public static string login_new_user
        {
            get
            {
                return Trans.Get("Reconnection/login_new_user");
            }
        }


        // RECONNECT
        public static string RECONNECT
        {
            get
            {
                // A plain lookup, with no fallback to the key if the entry is empty.
                return Trans.Get("Reconnection/RECONNECT");
            }
        }

    }


    /// <summary>
    /// Terms under SecondaryDesign/. All members carry a C_ prefix, but they are unrelated to
    /// Design's C_ keys because the category differs. TransDesign does not read this class.
    /// </summary>
    public static class SecondaryDesign
    {

        // C_BASIC
        public static string C_BASIC
        {
            get
            {
                // C_BASIC here and Design.BASIC_TITLE are different terms.
                return Trans.Get("SecondaryDesign/C_BASIC");
            }
        }


        // C_BLUE_LUXE
        public static string C_BLUE_LUXE
        {
            get
            {
                return Trans.Get("SecondaryDesign/C_BLUE_LUXE");
            }
        }


        // C_CAMO
        public static string C_CAMO
        {
            get
            {
                return Trans.Get("SecondaryDesign/C_CAMO");
            }
        }


        // C_CANDY_RAINBOW
        public static string C_CANDY_RAINBOW
        {
            get
            {
                return Trans.Get("SecondaryDesign/C_CANDY_RAINBOW");
            }
        }


        // C_CHEETAH
        public static string C_CHEETAH
        {
            get
            {
                return Trans.Get("SecondaryDesign/C_CHEETAH");
            }
        }


        // C_CLASSIC
        public static string C_CLASSIC
        {
            get
            {
                // Design.CLASSIC_TITLE reads Design/CLASSIC_TITLE, a separate term.
                return Trans.Get("SecondaryDesign/C_CLASSIC");
            }
        }


        // C_DIAMOND
        public static string C_DIAMOND
        {
            get
            {
                return Trans.Get("SecondaryDesign/C_DIAMOND");
            }
        }


        // C_ELDER_WAND
        public static string C_ELDER_WAND
        {
            get
            {
                return Trans.Get("SecondaryDesign/C_ELDER_WAND");
            }
        }


        // C_FIRE
        public static string C_FIRE
        {
            get
            {
                return Trans.Get("SecondaryDesign/C_FIRE");
            }
        }


        // C_GREEN_ENVY
        public static string C_GREEN_ENVY
        {
            get
            {
                return Trans.Get("SecondaryDesign/C_GREEN_ENVY");
            }
        }


        // C_GREEN_WAND
        public static string C_GREEN_WAND
        {
            get
            {
                return Trans.Get("SecondaryDesign/C_GREEN_WAND");
            }
        }


        // C_HARLEQUIN
        public static string C_HARLEQUIN
        {
            get
            {
                return Trans.Get("SecondaryDesign/C_HARLEQUIN");
            }
        }


        // C_LASER_SWORD
        public static string C_LASER_SWORD
        {
            get
            {
                return Trans.Get("SecondaryDesign/C_LASER_SWORD");
            }
        }


        // C_MOON_STAFF
        public static string C_MOON_STAFF
        {
            get
            {
                return Trans.Get("SecondaryDesign/C_MOON_STAFF");
            }
        }


        // C_PENCIL
        public static string C_PENCIL
        {
            get
            {
                return Trans.Get("SecondaryDesign/C_PENCIL");
            }
        }


        // C_POWER_CHRYSTAL
        public static string C_POWER_CHRYSTAL
        {
            get
            {
                // The property name mirrors the key exactly, so the spelling of the key decides
                // the lookup.
                return Trans.Get("SecondaryDesign/C_POWER_CHRYSTAL");
            }
        }


        // C_RHOMBUS
        public static string C_RHOMBUS
        {
            get
            {
                return Trans.Get("SecondaryDesign/C_RHOMBUS");
            }
        }


        // C_SAKURA_BLOOM
        public static string C_SAKURA_BLOOM
        {
            get
            {
                return Trans.Get("SecondaryDesign/C_SAKURA_BLOOM");
            }
        }


        // C_SKULL
        public static string C_SKULL
        {
            get
            {
                return Trans.Get("SecondaryDesign/C_SKULL");
            }
        }


        // C_STANDARD
        public static string C_STANDARD
        {
            get
            {
                return Trans.Get("SecondaryDesign/C_STANDARD");
            }
        }


        // C_WHITE_WIZARD
        public static string C_WHITE_WIZARD
        {
            get
            {
                return Trans.Get("SecondaryDesign/C_WHITE_WIZARD");
            }
        }


        // C_WOOD_MIX
        public static string C_WOOD_MIX
        {
            get
            {
                return Trans.Get("SecondaryDesign/C_WOOD_MIX");
            }
        }


        // C_ZEBRA
        public static string C_ZEBRA
        {
            get
            {
                // The last entry; the class ends here and adds no other behaviour.
                return Trans.Get("SecondaryDesign/C_ZEBRA");
            }
        }

    }


    /// <summary>
    /// Terms under Settings/. The Rules* entries, one per game, return stored text like any other
    /// term. UrlPrivacyPolicy and UrlTermsAndConditions are translation terms too, so their value
    /// can differ by language. English, French, Portuguese and Spanish are ordinary terms, read
    /// through Get like the rest.
    /// </summary>
    public static class Settings
    {

        // AccountType
        public static string AccountType
        {
            get
            {
                return Trans.Get("Settings/AccountType");
            }
        }


        // BUY
        public static string BUY
        {
            get
            {
                // VIP_Shop.BUY reads "VIP Shop/BUY", a separate term.
                return Trans.Get("Settings/BUY");
            }
        }


        // CANCEL_SUSCRIPTION
        public static string CANCEL_SUSCRIPTION
        {
            get
            {
                return Trans.Get("Settings/CANCEL_SUSCRIPTION");
            }
        }


        // CancelIosSubscriptionButton
        public static string CancelIosSubscriptionButton
        {
            get
            {
                // CancelIosSubscriptionButton and CancelSubscriptionButton are two keys; this file
                // makes no platform check to choose between them.
                return Trans.Get("Settings/CancelIosSubscriptionButton");
            }
        }


        // CancelSubscriptionButton
        public static string CancelSubscriptionButton
        {
            get
            {
                return Trans.Get("Settings/CancelSubscriptionButton");
            }
        }


        // Challenges
        public static string Challenges
        {
            get
            {
                return Trans.Get("Settings/Challenges");
            }
        }


        // CHANGE
        public static string CHANGE
        {
            get
            {
                return Trans.Get("Settings/CHANGE");
            }
        }


        // Coins
        public static string Coins
        {
            get
            {
                return Trans.Get("Settings/Coins");
            }
        }


        // confirmation_change_country
        public static string confirmation_change_country
        {
            get
            {
                return Trans.Get("Settings/confirmation_change_country");
            }
        }


        // Country
        public static string Country
        {
            get
            {
                // Settings.Country, Ranking.country and the Countries class are three unrelated
                // key families.
                return Trans.Get("Settings/Country");
            }
        }


        // CountryChanged
        public static string CountryChanged
        {
            get
            {
                return Trans.Get("Settings/CountryChanged");
            }
        }


        // CountryChangeUnavailable
        public static string CountryChangeUnavailable
        {
            get
            {
                return Trans.Get("Settings/CountryChangeUnavailable");
            }
        }


        // English
        public static string English
        {
            get
            {
                // The language names are plain terms. This property returns text; it does not
                // switch the active language.
                return Trans.Get("Settings/English");
            }
        }


        // EVERYBODY
        public static string EVERYBODY
        {
            get
            {
                return Trans.Get("Settings/EVERYBODY");
            }
        }


        // free
        public static string free
        {
            get
            {
                // Lower-case free is distinct from Avatarometer.FREE and VIP_Shop.FREE.
                return Trans.Get("Settings/free");
            }
        }


        // French
        public static string French
        {
            get
            {
                return Trans.Get("Settings/French");
            }
        }


        // FRIENDS
        public static string FRIENDS
        {
            get
            {
                // UserProfile.FRIENDS and VIP_Shop.friends read their own keys.
                return Trans.Get("Settings/FRIENDS");
            }
        }


        // FriendshipNotifications
        public static string FriendshipNotifications
        {
            get
            {
                return Trans.Get("Settings/FriendshipNotifications");
            }
        }


        // INFORMATION
        public static string INFORMATION
        {
            get
            {
                return Trans.Get("Settings/INFORMATION");
            }
        }


        // Language
        public static string Language
        {
            get
            {
                return Trans.Get("Settings/Language");
            }
        }


        // LegalTerms
        public static string LegalTerms
        {
            get
            {
                return Trans.Get("Settings/LegalTerms");
            }
        }


        // LINK
        public static string LINK
        {
            get
            {
                return Trans.Get("Settings/LINK");
            }
        }


        // LOG_IN
        public static string LOG_IN
        {
            get
            {
                return Trans.Get("Settings/LOG_IN");
            }
        }


        // LOG_OUT
        public static string LOG_OUT
        {
            get
            {
                return Trans.Get("Settings/LOG_OUT");
            }
        }


        // LoggedInAs
        public static string LoggedInAs
        {
            get
            {
                return Trans.Get("Settings/LoggedInAs");
            }
        }


        // MoreInfoLinkFacebook
        public static string MoreInfoLinkFacebook
        {
            get
            {
                // The MoreInfo* entries come in link and unlink pairs per service; each pair
                // member is its own term.
                return Trans.Get("Settings/MoreInfoLinkFacebook");
            }
        }


        // MoreInfoLinkGoogle
        public static string MoreInfoLinkGoogle
        {
            get
            {
                return Trans.Get("Settings/MoreInfoLinkGoogle");
            }
        }


        // MoreInfoPublishOnFacebook
        public static string MoreInfoPublishOnFacebook
        {
            get
            {
                return Trans.Get("Settings/MoreInfoPublishOnFacebook");
            }
        }


        // MoreInfoUnlinkFacebook
        public static string MoreInfoUnlinkFacebook
        {
            get
            {
                return Trans.Get("Settings/MoreInfoUnlinkFacebook");
            }
        }


        // MoreInfoUnlinkGoogle
        public static string MoreInfoUnlinkGoogle
        {
            get
            {
                return Trans.Get("Settings/MoreInfoUnlinkGoogle");
            }
        }


        // Music
        public static string Music
        {
            get
            {
                return Trans.Get("Settings/Music");
            }
        }


        // NewPassword
        public static string NewPassword
        {
            get
            {
                return Trans.Get("Settings/NewPassword");
            }
        }


        // NewPasswordInvalid
        public static string NewPasswordInvalid
        {
            get
            {
                return Trans.Get("Settings/NewPasswordInvalid");
            }
        }


        // NONE
        public static string NONE
        {
            get
            {
                // ON, OFF and NONE are separate terms, and the mapping from a setting's value to
                // one of them happens in callers.
                return Trans.Get("Settings/NONE");
            }
        }


        // OFF
        public static string OFF
        {
            get
            {
                return Trans.Get("Settings/OFF");
            }
        }


        // OldPassword
        public static string OldPassword
        {
            get
            {
                return Trans.Get("Settings/OldPassword");
            }
        }


        // OldPasswordIncorrect
        public static string OldPasswordIncorrect
        {
            get
            {
                return Trans.Get("Settings/OldPasswordIncorrect");
            }
        }


        // ON
        public static string ON
        {
            get
            {
                return Trans.Get("Settings/ON");
            }
        }


        // OPTIONS
        public static string OPTIONS
        {
            get
            {
                return Trans.Get("Settings/OPTIONS");
            }
        }


        // Password
        public static string Password
        {
            get
            {
                // Login.Password reads Login/Password, a separate term.
                return Trans.Get("Settings/Password");
            }
        }


        // PasswordError
        public static string PasswordError
        {
            get
            {
                return Trans.Get("Settings/PasswordError");
            }
        }


        // PasswordModified
        public static string PasswordModified
        {
            get
            {
                return Trans.Get("Settings/PasswordModified");
            }
        }


        // Portuguese
        public static string Portuguese
        {
            get
            {
                return Trans.Get("Settings/Portuguese");
            }
        }


        // PRIVACY
        public static string PRIVACY
        {
            get
            {
                return Trans.Get("Settings/PRIVACY");
            }
        }


        // PrivacyPolicy
        public static string PrivacyPolicy
        {
            get
            {
                return Trans.Get("Settings/PrivacyPolicy");
            }
        }


        // PublishFacebook
        public static string PublishFacebook
        {
            get
            {
                return Trans.Get("Settings/PublishFacebook");
            }
        }


        // ReceivePrivateChats
        public static string ReceivePrivateChats
        {
            get
            {
                return Trans.Get("Settings/ReceivePrivateChats");
            }
        }


        // Rules8Ball
        public static string Rules8Ball
        {
            get
            {
                // The Rules* entries give one term per game, and the game is fixed in the key, not
                // passed in.
                return Trans.Get("Settings/Rules8Ball");
            }
        }


        // Rules9Ball
        public static string Rules9Ball
        {
            get
            {
                return Trans.Get("Settings/Rules9Ball");
            }
        }


        // RulesBrisca
        public static string RulesBrisca
        {
            get
            {
                return Trans.Get("Settings/RulesBrisca");
            }
        }


        // RulesCheckers
        public static string RulesCheckers
        {
            get
            {
                return Trans.Get("Settings/RulesCheckers");
            }
        }


        // RulesChess
        public static string RulesChess
        {
            get
            {
                return Trans.Get("Settings/RulesChess");
            }
        }


        // RulesConnect4
        public static string RulesConnect4
        {
            get
            {
                return Trans.Get("Settings/RulesConnect4");
            }
        }


        // RulesDominioes
        public static string RulesDominioes
        {
            get
            {
                // The key is spelled RulesDominioes and the property copies it, so both must
                // change together to stay aligned.
                return Trans.Get("Settings/RulesDominioes");
            }
        }


        // RulesFrenchBiliards
        public static string RulesFrenchBiliards
        {
            get
            {
                // The Rules* keys use their own game names, which differ from the Games title
                // keys.
                return Trans.Get("Settings/RulesFrenchBiliards");
            }
        }


        // RulesParcheesi
        public static string RulesParcheesi
        {
            get
            {
                return Trans.Get("Settings/RulesParcheesi");
            }
        }


        // RulesTute
        public static string RulesTute
        {
            get
            {
                return Trans.Get("Settings/RulesTute");
            }
        }


        // SEE
        public static string SEE
        {
            get
            {
                return Trans.Get("Settings/SEE");
            }
        }


        // SEE_IMPROVEMENTS
        public static string SEE_IMPROVEMENTS
        {
            get
            {
                return Trans.Get("Settings/SEE_IMPROVEMENTS");
            }
        }


        // SelectCountry
        public static string SelectCountry
        {
            get
            {
                return Trans.Get("Settings/SelectCountry");
            }
        }


        // SelectLanguage
        public static string SelectLanguage
        {
            get
            {
                return Trans.Get("Settings/SelectLanguage");
            }
        }


        // SETTINGS
        public static string SETTINGS
        {
            get
            {
                return Trans.Get("Settings/SETTINGS");
            }
        }


        // SOCIAL_NETWORKS
        public static string SOCIAL_NETWORKS
        {
            get
            {
                return Trans.Get("Settings/SOCIAL_NETWORKS");
            }
        }


        // Sounds
        public static string Sounds
        {
            get
            {
                return Trans.Get("Settings/Sounds");
            }
        }


        // Spanish
        public static string Spanish
        {
            get
            {
                return Trans.Get("Settings/Spanish");
            }
        }


        // UNLINK
        public static string UNLINK
        {
            get
            {
                return Trans.Get("Settings/UNLINK");
            }
        }


        // UPGRADE_TO_PREMIUM
        public static string UPGRADE_TO_PREMIUM
        {
            get
            {
                return Trans.Get("Settings/UPGRADE_TO_PREMIUM");
            }
        }


        // UPGRADE_TO_VIP
        public static string UPGRADE_TO_VIP
        {
            get
            {
                return Trans.Get("Settings/UPGRADE_TO_VIP");
            }
        }


        // UrlPrivacyPolicy
        public static string UrlPrivacyPolicy
        {
            get
            {
                // Read through the translation table like any text, so the value each language
                // holds is returned; an empty entry comes back empty, because Get has no fallback.
                return Trans.Get("Settings/UrlPrivacyPolicy");
            }
        }


        // UrlTermsAndConditions
        public static string UrlTermsAndConditions
        {
            get
            {
                // A translation term like UrlPrivacyPolicy, so its value can also vary by
                // language.
                return Trans.Get("Settings/UrlTermsAndConditions");
            }
        }


        // Version
        public static string Version
        {
            get
            {
                // A looked-up label; it is not computed from the build.
                return Trans.Get("Settings/Version");
            }
        }


        // YOUR_ACCOUNT
        public static string YOUR_ACCOUNT
        {
            get
            {
                return Trans.Get("Settings/YOUR_ACCOUNT");
            }
        }

    }


    /// <summary>
    /// Terms under Shop/. The *_design_title keys use three-character codes shared with MiniSlots'
    /// design_game_* keys, and three of the codes (ba8, ba9, car) also have
    /// *_secondary_design_title terms. about_taxes_android_ios and about_taxes_webgl are platform
    /// variants chosen by callers. VIP_PREMIUM_TITLE reads a key that contains an ampersand.
    /// </summary>
    public static class Shop
    {

        // about_taxes_android_ios
        public static string about_taxes_android_ios
        {
            get
            {
                // The android_ios and webgl tax texts are separate terms; no platform test is made
                // here.
                return Trans.Get("Shop/about_taxes_android_ios");
            }
        }


        // about_taxes_webgl
        public static string about_taxes_webgl
        {
            get
            {
                return Trans.Get("Shop/about_taxes_webgl");
            }
        }


        // AVATAR_TITLE
        public static string AVATAR_TITLE
        {
            get
            {
                return Trans.Get("Shop/AVATAR_TITLE");
            }
        }


        // ba8_design_title
        public static string ba8_design_title
        {
            get
            {
                return Trans.Get("Shop/ba8_design_title");
            }
        }


        // ba8_secondary_design_title
        public static string ba8_secondary_design_title
        {
            get
            {
                // Only ba8, ba9 and car have a *_secondary_design_title term in this class.
                return Trans.Get("Shop/ba8_secondary_design_title");
            }
        }


        // ba9_design_title
        public static string ba9_design_title
        {
            get
            {
                return Trans.Get("Shop/ba9_design_title");
            }
        }


        // ba9_secondary_design_title
        public static string ba9_secondary_design_title
        {
            get
            {
                return Trans.Get("Shop/ba9_secondary_design_title");
            }
        }


        // bri_design_title
        public static string bri_design_title
        {
            get
            {
                return Trans.Get("Shop/bri_design_title");
            }
        }


        // car_design_title
        public static string car_design_title
        {
            get
            {
                return Trans.Get("Shop/car_design_title");
            }
        }


        // car_secondary_design_title
        public static string car_secondary_design_title
        {
            get
            {
                return Trans.Get("Shop/car_secondary_design_title");
            }
        }


        // CHAT_TITLE
        public static string CHAT_TITLE
        {
            get
            {
                return Trans.Get("Shop/CHAT_TITLE");
            }
        }


        // che_design_title
        public static string che_design_title
        {
            get
            {
                return Trans.Get("Shop/che_design_title");
            }
        }


        // chi_design_title
        public static string chi_design_title
        {
            get
            {
                return Trans.Get("Shop/chi_design_title");
            }
        }


        // CLICK_TO_START_PAYMENT
        public static string CLICK_TO_START_PAYMENT
        {
            get
            {
                return Trans.Get("Shop/CLICK_TO_START_PAYMENT");
            }
        }


        // co4_design_title
        public static string co4_design_title
        {
            get
            {
                return Trans.Get("Shop/co4_design_title");
            }
        }


        // COINS_TITLE
        public static string COINS_TITLE
        {
            get
            {
                return Trans.Get("Shop/COINS_TITLE");
            }
        }


        // css_design_title
        public static string css_design_title
        {
            get
            {
                return Trans.Get("Shop/css_design_title");
            }
        }


        // DEACTIVATE
        public static string DEACTIVATE
        {
            get
            {
                return Trans.Get("Shop/DEACTIVATE");
            }
        }


        // DESIGN_TITLE
        public static string DESIGN_TITLE
        {
            get
            {
                return Trans.Get("Shop/DESIGN_TITLE");
            }
        }


        // dom_design_title
        public static string dom_design_title
        {
            get
            {
                return Trans.Get("Shop/dom_design_title");
            }
        }


        // DRAG
        public static string DRAG
        {
            get
            {
                return Trans.Get("Shop/DRAG");
            }
        }


        // ERROR_PURCHASE
        public static string ERROR_PURCHASE
        {
            get
            {
                return Trans.Get("Shop/ERROR_PURCHASE");
            }
        }


        // HIDE
        public static string HIDE
        {
            get
            {
                return Trans.Get("Shop/HIDE");
            }
        }


        // LOADING_DESIGNS
        public static string LOADING_DESIGNS
        {
            get
            {
                return Trans.Get("Shop/LOADING_DESIGNS");
            }
        }


        // not_enough_money
        public static string not_enough_money
        {
            get
            {
                // MiniSlots and Slots each have their own not_enough_money term, so the three
                // messages are translated separately.
                return Trans.Get("Shop/not_enough_money");
            }
        }


        // ONLY_FOR_VIP
        public static string ONLY_FOR_VIP
        {
            get
            {
                return Trans.Get("Shop/ONLY_FOR_VIP");
            }
        }


        // par_design_title
        public static string par_design_title
        {
            get
            {
                return Trans.Get("Shop/par_design_title");
            }
        }


        // PREMIUM_ADVICE_CHAT
        public static string PREMIUM_ADVICE_CHAT
        {
            get
            {
                return Trans.Get("Shop/PREMIUM_ADVICE_CHAT");
            }
        }


        // PREMIUM_ADVICE_ELEMENTS
        public static string PREMIUM_ADVICE_ELEMENTS
        {
            get
            {
                return Trans.Get("Shop/PREMIUM_ADVICE_ELEMENTS");
            }
        }


        // PREVIEW
        public static string PREVIEW
        {
            get
            {
                return Trans.Get("Shop/PREVIEW");
            }
        }


        // preview_info
        public static string preview_info
        {
            get
            {
                return Trans.Get("Shop/preview_info");
            }
        }


        // redirect_to_paypal
        public static string redirect_to_paypal
        {
            get
            {
                // A plain lookup; the text is returned as stored, with any %name% tokens left for
                // Vars.
                return Trans.Get("Shop/redirect_to_paypal");
            }
        }


        // REDIRECTING
        public static string REDIRECTING
        {
            get
            {
                return Trans.Get("Shop/REDIRECTING");
            }
        }


        // restore_apple_purchase
        public static string restore_apple_purchase
        {
            get
            {
                return Trans.Get("Shop/restore_apple_purchase");
            }
        }


        // SELECTED
        public static string SELECTED
        {
            get
            {
                return Trans.Get("Shop/SELECTED");
            }
        }


        // SHOP_TITLE
        public static string SHOP_TITLE
        {
            get
            {
                return Trans.Get("Shop/SHOP_TITLE");
            }
        }


        // SHOW
        public static string SHOW
        {
            get
            {
                return Trans.Get("Shop/SHOW");
            }
        }


        // SORT_PHRASES
        public static string SORT_PHRASES
        {
            get
            {
                return Trans.Get("Shop/SORT_PHRASES");
            }
        }


        // SUCCESS_PURCHASE
        public static string SUCCESS_PURCHASE
        {
            get
            {
                // SUCCESS_PURCHASE and SUCCESS_PURCHASE_TITLE are a body and title pair read from
                // separate keys.
                return Trans.Get("Shop/SUCCESS_PURCHASE");
            }
        }


        // SUCCESS_PURCHASE_TITLE
        public static string SUCCESS_PURCHASE_TITLE
        {
            get
            {
                return Trans.Get("Shop/SUCCESS_PURCHASE_TITLE");
            }
        }


        // tut_design_title
        public static string tut_design_title
        {
            get
            {
                return Trans.Get("Shop/tut_design_title");
            }
        }


        // USE
        public static string USE
        {
            get
            {
                return Trans.Get("Shop/USE");
            }
        }


        // VIP_PREMIUM_TITLE
        public static string VIP_PREMIUM_TITLE
        {
            get
            {
                // The key contains an ampersand, which cannot appear in a C# name, so the property
                // uses an underscore. The key string is the only place where the exact spelling
                // appears.
                return Trans.Get("Shop/VIP&PREMIUM_TITLE");
            }
        }

    }


    /// <summary>
    /// Terms under Slots/. Keys with hyphens (BUY-CHIPS and the sprite-* entries) map to underscore
    /// property names. SCATTER_BET_3 to SCATTER_BET_5 carry a count in the key, so n from 3 to 5
    /// maps to "Slots/SCATTER_BET_" + n. prizetable_jackpot_get_prize_1 and _2 are two numbered
    /// terms read separately.
    /// </summary>
    public static class Slots
    {

        // ask_return_to_home
        public static string ask_return_to_home
        {
            get
            {
                return Trans.Get("Slots/ask_return_to_home");
            }
        }


        // AVATAROMETER
        public static string AVATAROMETER
        {
            get
            {
                // HomeButtons.AVATAROMETER reads HomeButtons/AVATAROMETER, a separate term.
                return Trans.Get("Slots/AVATAROMETER");
            }
        }


        // bet
        public static string bet
        {
            get
            {
                return Trans.Get("Slots/bet");
            }
        }


        // BONUS_DESCRIPTION
        public static string BONUS_DESCRIPTION
        {
            get
            {
                return Trans.Get("Slots/BONUS_DESCRIPTION");
            }
        }


        // BONUS_PRIZE
        public static string BONUS_PRIZE
        {
            get
            {
                return Trans.Get("Slots/BONUS_PRIZE");
            }
        }


        // bonus_title
        public static string bonus_title
        {
            get
            {
                return Trans.Get("Slots/bonus_title");
            }
        }


        // BUY-CHIPS
        public static string BUY_CHIPS
        {
            get
            {
                // The key has a hyphen, BUY-CHIPS, while the property is BUY_CHIPS.
                return Trans.Get("Slots/BUY-CHIPS");
            }
        }


        // free_coins
        public static string free_coins
        {
            get
            {
                return Trans.Get("Slots/free_coins");
            }
        }


        // FREE_COINS_HOME_PANEL
        public static string FREE_COINS_HOME_PANEL
        {
            get
            {
                // FREE_COINS_HOME_PANEL and its _BUTTON variant are separate terms.
                return Trans.Get("Slots/FREE_COINS_HOME_PANEL");
            }
        }


        // FREE_COINS_HOME_PANEL_BUTTON
        public static string FREE_COINS_HOME_PANEL_BUTTON
        {
            get
            {
                return Trans.Get("Slots/FREE_COINS_HOME_PANEL_BUTTON");
            }
        }


        // GET_FREE_COINS
        public static string GET_FREE_COINS
        {
            get
            {
                return Trans.Get("Slots/GET_FREE_COINS");
            }
        }


        // LATER_BUTTON
        public static string LATER_BUTTON
        {
            get
            {
                return Trans.Get("Slots/LATER_BUTTON");
            }
        }


        // level_up
        public static string level_up
        {
            get
            {
                return Trans.Get("Slots/level_up");
            }
        }


        // level_up_prize
        public static string level_up_prize
        {
            get
            {
                return Trans.Get("Slots/level_up_prize");
            }
        }


        // lines
        public static string lines
        {
            get
            {
                return Trans.Get("Slots/lines");
            }
        }


        // NEXT_FREE_COINS
        public static string NEXT_FREE_COINS
        {
            get
            {
                return Trans.Get("Slots/NEXT_FREE_COINS");
            }
        }


        // not_enough_money
        public static string not_enough_money
        {
            get
            {
                // A separate term from MiniSlots.not_enough_money and Shop.not_enough_money.
                return Trans.Get("Slots/not_enough_money");
            }
        }


        // ONLY_FREE_COINS
        public static string ONLY_FREE_COINS
        {
            get
            {
                return Trans.Get("Slots/ONLY_FREE_COINS");
            }
        }


        // OPEN_CHEST
        public static string OPEN_CHEST
        {
            get
            {
                return Trans.Get("Slots/OPEN_CHEST");
            }
        }


        // prize
        public static string prize
        {
            get
            {
                return Trans.Get("Slots/prize");
            }
        }


        // prizetable_bonus_bar_description
        public static string prizetable_bonus_bar_description
        {
            get
            {
                return Trans.Get("Slots/prizetable_bonus_bar_description");
            }
        }


        // prizetable_bonus_description
        public static string prizetable_bonus_description
        {
            get
            {
                return Trans.Get("Slots/prizetable_bonus_description");
            }
        }


        // prizetable_combination_description
        public static string prizetable_combination_description
        {
            get
            {
                return Trans.Get("Slots/prizetable_combination_description");
            }
        }


        // prizetable_jackpot_get_prize_1
        public static string prizetable_jackpot_get_prize_1
        {
            get
            {
                // The _1 and _2 jackpot entries are independent keys; the digit is fixed text.
                return Trans.Get("Slots/prizetable_jackpot_get_prize_1");
            }
        }


        // prizetable_jackpot_get_prize_2
        public static string prizetable_jackpot_get_prize_2
        {
            get
            {
                return Trans.Get("Slots/prizetable_jackpot_get_prize_2");
            }
        }


        // prizetable_line_combinations
        public static string prizetable_line_combinations
        {
            get
            {
                return Trans.Get("Slots/prizetable_line_combinations");
            }
        }


        // prizetable_prize_table
        public static string prizetable_prize_table
        {
            get
            {
                return Trans.Get("Slots/prizetable_prize_table");
            }
        }


        // prizetable_scatter_description
        public static string prizetable_scatter_description
        {
            get
            {
                return Trans.Get("Slots/prizetable_scatter_description");
            }
        }


        // prizetable_scatter_multipliers
        public static string prizetable_scatter_multipliers
        {
            get
            {
                return Trans.Get("Slots/prizetable_scatter_multipliers");
            }
        }


        // prizetable_wild_description
        public static string prizetable_wild_description
        {
            get
            {
                return Trans.Get("Slots/prizetable_wild_description");
            }
        }


        // SCATTER_BET_3
        public static string SCATTER_BET_3
        {
            get
            {
                // For n=3 the built key is Slots/SCATTER_BET_3, the term this property reads.
                return Trans.Get("Slots/SCATTER_BET_3");
            }
        }


        // SCATTER_BET_4
        public static string SCATTER_BET_4
        {
            get
            {
                return Trans.Get("Slots/SCATTER_BET_4");
            }
        }


        // SCATTER_BET_5
        public static string SCATTER_BET_5
        {
            get
            {
                // The highest scatter count with a term here; n=6 would build a key this class
                // does not list.
                return Trans.Get("Slots/SCATTER_BET_5");
            }
        }


        // sprite-back
        public static string sprite_back
        {
            get
            {
                // Every sprite-* key keeps its hyphen; each property replaces it with an
                // underscore.
                return Trans.Get("Slots/sprite-back");
            }
        }


        // sprite-bet
        public static string sprite_bet
        {
            get
            {
                return Trans.Get("Slots/sprite-bet");
            }
        }


        // sprite-fastgame
        public static string sprite_fastgame
        {
            get
            {
                return Trans.Get("Slots/sprite-fastgame");
            }
        }


        // sprite-lines
        public static string sprite_lines
        {
            get
            {
                return Trans.Get("Slots/sprite-lines");
            }
        }


        // sprite-prize
        public static string sprite_prize
        {
            get
            {
                return Trans.Get("Slots/sprite-prize");
            }
        }


        // sprite-prizetable
        public static string sprite_prizetable
        {
            get
            {
                // sprite-prize and sprite-prizetable are two separate keys, although one is a
                // prefix of the other.
                return Trans.Get("Slots/sprite-prizetable");
            }
        }


        // total_bet
        public static string total_bet
        {
            get
            {
                // total_bet and bet are separate terms.
                return Trans.Get("Slots/total_bet");
            }
        }


        // YOU_GOT_FREE_COINS
        public static string YOU_GOT_FREE_COINS
        {
            get
            {
                return Trans.Get("Slots/YOU_GOT_FREE_COINS");
            }
        }

    }


    /// <summary>
    /// Fifty terms, TIP_1 to TIP_50, declared in string order (TIP_1, TIP_10 to TIP_19, TIP_2 and
    /// so on), not in numeric order. Properties cannot be indexed, so picking a tip by number means
    /// building the key: n=7 gives Trans.Get("Tips/TIP_7"). Numbers outside 1 to 50 have no
    /// property here.
    /// </summary>
    public static class Tips
    {

        // TIP_1
        public static string TIP_1
        {
            get
            {
                // Numbering starts at 1, so an index drawn from 0 to 49 needs +1 before it names a
                // tip here.
                return Trans.Get("Tips/TIP_1");
            }
        }


        // TIP_10
        public static string TIP_10
        {
            get
            {
                // TIP_10 directly follows TIP_1 because of string ordering.
                return Trans.Get("Tips/TIP_10");
            }
        }


        // TIP_11
        public static string TIP_11
        {
            get
            {
                return Trans.Get("Tips/TIP_11");
            }
        }


        // TIP_12
        public static string TIP_12
        {
            get
            {
                return Trans.Get("Tips/TIP_12");
            }
        }


        // TIP_13
        public static string TIP_13
        {
            get
            {
                return Trans.Get("Tips/TIP_13");
            }
        }


        // TIP_14
        public static string TIP_14
        {
            get
            {
                return Trans.Get("Tips/TIP_14");
            }
        }


        // TIP_15
        public static string TIP_15
        {
            get
            {
                return Trans.Get("Tips/TIP_15");
            }
        }


        // TIP_16
        public static string TIP_16
        {
            get
            {
                return Trans.Get("Tips/TIP_16");
            }
        }


        // TIP_17
        public static string TIP_17
        {
            get
            {
                return Trans.Get("Tips/TIP_17");
            }
        }


        // TIP_18
        public static string TIP_18
        {
            get
            {
                return Trans.Get("Tips/TIP_18");
            }
        }


        // TIP_19
        public static string TIP_19
        {
            get
            {
                return Trans.Get("Tips/TIP_19");
            }
        }


        // TIP_2
        public static string TIP_2
        {
            get
            {
                // TIP_2 comes after TIP_19 in declaration order.
                return Trans.Get("Tips/TIP_2");
            }
        }


        // TIP_20
        public static string TIP_20
        {
            get
            {
                return Trans.Get("Tips/TIP_20");
            }
        }


        // TIP_21
        public static string TIP_21
        {
            get
            {
                return Trans.Get("Tips/TIP_21");
            }
        }


        // TIP_22
        public static string TIP_22
        {
            get
            {
                return Trans.Get("Tips/TIP_22");
            }
        }


        // TIP_23
        public static string TIP_23
        {
            get
            {
                return Trans.Get("Tips/TIP_23");
            }
        }


        // TIP_24
        public static string TIP_24
        {
            get
            {
                return Trans.Get("Tips/TIP_24");
            }
        }


        // TIP_25
        public static string TIP_25
        {
            get
            {
                return Trans.Get("Tips/TIP_25");
            }
        }


        // TIP_26
        public static string TIP_26
        {
            get
            {
                return Trans.Get("Tips/TIP_26");
            }
        }


        // TIP_27
        public static string TIP_27
        {
            get
            {
                return Trans.Get("Tips/TIP_27");
            }
        }


        // TIP_28
        public static string TIP_28
        {
            get
            {
                return Trans.Get("Tips/TIP_28");
            }
        }


        // TIP_29
        public static string TIP_29
        {
            get
            {
                return Trans.Get("Tips/TIP_29");
            }
        }


        // TIP_3
        public static string TIP_3
        {
            get
            {
                // n=3 builds Tips/TIP_3, the term this property reads.
                return Trans.Get("Tips/TIP_3");
            }
        }


        // TIP_30
        public static string TIP_30
        {
            get
            {
                return Trans.Get("Tips/TIP_30");
            }
        }


        // TIP_31
        public static string TIP_31
        {
            get
            {
                return Trans.Get("Tips/TIP_31");
            }
        }


        // TIP_32
        public static string TIP_32
        {
            get
            {
                return Trans.Get("Tips/TIP_32");
            }
        }


        // TIP_33
        public static string TIP_33
        {
            get
            {
                return Trans.Get("Tips/TIP_33");
            }
        }


        // TIP_34
        public static string TIP_34
        {
            get
            {
                return Trans.Get("Tips/TIP_34");
            }
        }


        // TIP_35
        public static string TIP_35
        {
            get
            {
                return Trans.Get("Tips/TIP_35");
            }
        }


        // TIP_36
        public static string TIP_36
        {
            get
            {
                return Trans.Get("Tips/TIP_36");
            }
        }


        // TIP_37
        public static string TIP_37
        {
            get
            {
                return Trans.Get("Tips/TIP_37");
            }
        }


        // TIP_38
        public static string TIP_38
        {
            get
            {
                return Trans.Get("Tips/TIP_38");
            }
        }


        // TIP_39
        public static string TIP_39
        {
            get
            {
                return Trans.Get("Tips/TIP_39");
            }
        }


        // TIP_4
        public static string TIP_4
        {
            get
            {
                return Trans.Get("Tips/TIP_4");
            }
        }


        // TIP_40
        public static string TIP_40
        {
            get
            {
                // Each TIP_ key is fixed text; no tip text is built from another.
                return Trans.Get("Tips/TIP_40");
            }
        }


        // TIP_41
        public static string TIP_41
        {
            get
            {
                return Trans.Get("Tips/TIP_41");
            }
        }


        // TIP_42
        public static string TIP_42
        {
            get
            {
                return Trans.Get("Tips/TIP_42");
            }
        }


        // TIP_43
        public static string TIP_43
        {
            get
            {
                return Trans.Get("Tips/TIP_43");
            }
        }


        // TIP_44
        public static string TIP_44
        {
            get
            {
                return Trans.Get("Tips/TIP_44");
            }
        }


        // TIP_45
        public static string TIP_45
        {
            get
            {
                return Trans.Get("Tips/TIP_45");
            }
        }


        // TIP_46
        public static string TIP_46
        {
            get
            {
                return Trans.Get("Tips/TIP_46");
            }
        }


        // TIP_47
        public static string TIP_47
        {
            get
            {
                return Trans.Get("Tips/TIP_47");
            }
        }


        // TIP_48
        public static string TIP_48
        {
            get
            {
                return Trans.Get("Tips/TIP_48");
            }
        }


        // TIP_49
        public static string TIP_49
        {
            get
            {
                return Trans.Get("Tips/TIP_49");
            }
        }


        // TIP_5
        public static string TIP_5
        {
            get
            {
                return Trans.Get("Tips/TIP_5");
            }
        }


        // TIP_50
        public static string TIP_50
        {
            get
            {
                // The highest tip number here; n=51 would build a key with no matching property.
                return Trans.Get("Tips/TIP_50");
            }
        }


        // TIP_6
        public static string TIP_6
        {
            get
            {
                // TIP_6 comes after TIP_50 in declaration order.
                return Trans.Get("Tips/TIP_6");
            }
        }


        // TIP_7
        public static string TIP_7
        {
            get
            {
                return Trans.Get("Tips/TIP_7");
            }
        }


        // TIP_8
        public static string TIP_8
        {
            get
            {
                return Trans.Get("Tips/TIP_8");
            }
        }


        // TIP_9
        public static string TIP_9
        {
            get
            {
                // The last declaration in string order, though TIP_50 is the highest number.
                return Trans.Get("Tips/TIP_9");
            }
        }

    }


    /// <summary>
    /// Four terms under UpgradeApp/. upgrade_up_mobile and upgrade_up_web are per-platform texts,
    /// and UPGRADE_UP is a third, separate term.
    /// </summary>
    public static class UpgradeApp
    {

        // UPGRADE
        public static string UPGRADE
        {
            get
            {
                return Trans.Get("UpgradeApp/UPGRADE");
            }
        }


        // UPGRADE_UP
        public static string UPGRADE_UP
        {
            get
            {
                // UPGRADE_UP and upgrade_up_mobile differ in case and suffix, so they are
                // different keys.
                return Trans.Get("UpgradeApp/UPGRADE_UP");
            }
        }


        // upgrade_up_mobile
        public static string upgrade_up_mobile
        {
            get
            {
                return Trans.Get("UpgradeApp/upgrade_up_mobile");
            }
        }


        // upgrade_up_web
        public static string upgrade_up_web
        {
            get
            {
                // The web variant; the choice between this and the mobile variant is made outside
                // this file.
                return Trans.Get("UpgradeApp/upgrade_up_web");
            }
        }

    }


    /// <summary>
    /// Terms under UserProfile/. Month names are stored by name, january to december, a separate
    /// family from MatchesList's month_1 to month_12, so a month number needs its own mapping to
    /// reach these. The key BLOCKED PLAYERS contains a space and maps to the property
    /// BLOCKED_PLAYERS. Inside this class, the simple name Game refers to the property below rather
    /// than to Trans.Game.
    /// </summary>
    public static class UserProfile
    {

        // ACHIEVEMENTS
        public static string ACHIEVEMENTS
        {
            get
            {
                return Trans.Get("UserProfile/ACHIEVEMENTS");
            }
        }


        // ADD_AS_FRIEND
        public static string ADD_AS_FRIEND
        {
            get
            {
                return Trans.Get("UserProfile/ADD_AS_FRIEND");
            }
        }


        // april
        public static string april
        {
            get
            {
                // The month entries sit in alphabetical order (april, august, december and so on),
                // not calendar order.
                return Trans.Get("UserProfile/april");
            }
        }


        // august
        public static string august
        {
            get
            {
                return Trans.Get("UserProfile/august");
            }
        }


        // BLOCK
        public static string BLOCK
        {
            get
            {
                return Trans.Get("UserProfile/BLOCK");
            }
        }


        // BLOCKED PLAYERS
        public static string BLOCKED_PLAYERS
        {
            get
            {
                // The key contains a space; the property name replaces it with an underscore, so
                // the key string here is the only exact spelling.
                return Trans.Get("UserProfile/BLOCKED PLAYERS");
            }
        }


        // CANCEL
        public static string CANCEL
        {
            get
            {
                // Buttons.CANCEL reads Buttons/CANCEL, a separate term.
                return Trans.Get("UserProfile/CANCEL");
            }
        }


        // CHALLENGE
        public static string CHALLENGE
        {
            get
            {
                return Trans.Get("UserProfile/CHALLENGE");
            }
        }


        // CHAT
        public static string CHAT
        {
            get
            {
                return Trans.Get("UserProfile/CHAT");
            }
        }


        // CURRENTLY_OFFLINE
        public static string CURRENTLY_OFFLINE
        {
            get
            {
                return Trans.Get("UserProfile/CURRENTLY_OFFLINE");
            }
        }


        // CURRENTLY_ONLINE
        public static string CURRENTLY_ONLINE
        {
            get
            {
                return Trans.Get("UserProfile/CURRENTLY_ONLINE");
            }
        }


        // CUSTOM_CHALLENGE
        public static string CUSTOM_CHALLENGE
        {
            get
            {
                return Trans.Get("UserProfile/CUSTOM_CHALLENGE");
            }
        }


        // december
        public static string december
        {
            get
            {
                return Trans.Get("UserProfile/december");
            }
        }


        // DENOUNCE
        public static string DENOUNCE
        {
            get
            {
                return Trans.Get("UserProfile/DENOUNCE");
            }
        }


        // denounce_title
        public static string denounce_title
        {
            get
            {
                return Trans.Get("UserProfile/denounce_title");
            }
        }


        // DoubleClickToProfile
        public static string DoubleClickToProfile
        {
            get
            {
                return Trans.Get("UserProfile/DoubleClickToProfile");
            }
        }


        // february
        public static string february
        {
            get
            {
                return Trans.Get("UserProfile/february");
            }
        }


        // FRIENDS
        public static string FRIENDS
        {
            get
            {
                // Settings.FRIENDS and VIP_Shop.friends read different keys.
                return Trans.Get("UserProfile/FRIENDS");
            }
        }


        // Game
        public static string Game
        {
            get
            {
                // Inside UserProfile this property hides the nested class Trans.Game, so code in
                // this class must write Trans.Game to reach that class.
                return Trans.Get("UserProfile/Game");
            }
        }


        // GENERAL
        public static string GENERAL
        {
            get
            {
                return Trans.Get("UserProfile/GENERAL");
            }
        }


        // january
        public static string january
        {
            get
            {
                return Trans.Get("UserProfile/january");
            }
        }


        // july
        public static string july
        {
            get
            {
                return Trans.Get("UserProfile/july");
            }
        }


        // june
        public static string june
        {
            get
            {
                return Trans.Get("UserProfile/june");
            }
        }


        // march
        public static string march
        {
            get
            {
                return Trans.Get("UserProfile/march");
            }
        }


        // max_blocked_reach
        public static string max_blocked_reach
        {
            get
            {
                // max_blocked_reach and its _toast variant are two separate terms.
                return Trans.Get("UserProfile/max_blocked_reach");
            }
        }


        // max_blocked_reach_toast
        public static string max_blocked_reach_toast
        {
            get
            {
                return Trans.Get("UserProfile/max_blocked_reach_toast");
            }
        }


        // max_friends_reached
        public static string max_friends_reached
        {
            get
            {
                return Trans.Get("UserProfile/max_friends_reached");
            }
        }


        // max_friends_reached_toast
        public static string max_friends_reached_toast
        {
            get
            {
                // The _toast variant of max_friends_reached, read from its own key.
                return Trans.Get("UserProfile/max_friends_reached_toast");
            }
        }


        // may
        public static string may
        {
            get
            {
                return Trans.Get("UserProfile/may");
            }
        }


        // Medal
        public static string Medal
        {
            get
            {
                // Medal, Month and MONTHLY are separate terms; case is part of each key.
                return Trans.Get("UserProfile/Medal");
            }
        }


        // Month
        public static string Month
        {
            get
            {
                return Trans.Get("UserProfile/Month");
            }
        }


        // MONTHLY
        public static string MONTHLY
        {
            get
            {
                return Trans.Get("UserProfile/MONTHLY");
            }
        }


        // monthly_medals
        public static string monthly_medals
        {
            get
            {
                return Trans.Get("UserProfile/monthly_medals");
            }
        }


        // november
        public static string november
        {
            get
            {
                return Trans.Get("UserProfile/november");
            }
        }


        // october
        public static string october
        {
            get
            {
                return Trans.Get("UserProfile/october");
            }
        }


        // RANKINGS
        public static string RANKINGS
        {
            get
            {
                return Trans.Get("UserProfile/RANKINGS");
            }
        }


        // reason_placeholder
        public static string reason_placeholder
        {
            get
            {
                return Trans.Get("UserProfile/reason_placeholder");
            }
        }


        // REMOVE_AS_FRIEND
        public static string REMOVE_AS_FRIEND
        {
            get
            {
                return Trans.Get("UserProfile/REMOVE_AS_FRIEND");
            }
        }


        // ScrollToSee
        public static string ScrollToSee
        {
            get
            {
                return Trans.Get("UserProfile/ScrollToSee");
            }
        }


        // SEE_BLOCKED_USERS
        public static string SEE_BLOCKED_USERS
        {
            get
            {
                return Trans.Get("UserProfile/SEE_BLOCKED_USERS");
            }
        }


        // SEE_MATCHES
        public static string SEE_MATCHES
        {
            get
            {
                return Trans.Get("UserProfile/SEE_MATCHES");
            }
        }


        // SEE_PROFILE
        public static string SEE_PROFILE
        {
            get
            {
                return Trans.Get("UserProfile/SEE_PROFILE");
            }
        }


        // SEND
        public static string SEND
        {
            get
            {
                // Buttons.SEND reads Buttons/SEND, a separate term.
                return Trans.Get("UserProfile/SEND");
            }
        }


        // september
        public static string september
        {
            get
            {
                return Trans.Get("UserProfile/september");
            }
        }


        // UNBLOCK
        public static string UNBLOCK
        {
            get
            {
                return Trans.Get("UserProfile/UNBLOCK");
            }
        }


        // UPGRADE_TO_PREMIUM
        public static string UPGRADE_TO_PREMIUM
        {
            get
            {
                // Has namesakes in DailyCoins and Settings, each read from its own category.
                return Trans.Get("UserProfile/UPGRADE_TO_PREMIUM");
            }
        }


        // UPGRADE_TO_VIP
        public static string UPGRADE_TO_VIP
        {
            get
            {
                return Trans.Get("UserProfile/UPGRADE_TO_VIP");
            }
        }


        // Year
        public static string Year
        {
            get
            {
                // Year and Month are plain labels; any value shown with them comes from the
                // caller.
                return Trans.Get("UserProfile/Year");
            }
        }

    }


    /// <summary>
    /// Terms under the category "VIP Shop", with a space, which the class name writes as VIP_Shop.
    /// A key built for this class must start with "VIP Shop/", not "VIP_Shop/". Many explanation_*
    /// entries have _ios twins, and nothing here picks between them.
    /// </summary>
    public static class VIP_Shop
    {

        // _month
        public static string _month
        {
            get
            {
                // The leading underscore is copied from the key; _month is a legal C# identifier.
                return Trans.Get("VIP Shop/_month");
            }
        }


        // alert_already_ios_description
        public static string alert_already_ios_description
        {
            get
            {
                return Trans.Get("VIP Shop/alert_already_ios_description");
            }
        }


        // BECOME_VIP
        public static string BECOME_VIP
        {
            get
            {
                return Trans.Get("VIP Shop/BECOME_VIP");
            }
        }


        // BECOME_VIP_IOS
        public static string BECOME_VIP_IOS
        {
            get
            {
                // BECOME_VIP_IOS is its own term, separate from BECOME_VIP.
                return Trans.Get("VIP Shop/BECOME_VIP_IOS");
            }
        }


        // become_vip_to_remove_ads
        public static string become_vip_to_remove_ads
        {
            get
            {
                return Trans.Get("VIP Shop/become_vip_to_remove_ads");
            }
        }


        // become_vip_to_remove_ads_no
        public static string become_vip_to_remove_ads_no
        {
            get
            {
                return Trans.Get("VIP Shop/become_vip_to_remove_ads_no");
            }
        }


        // become_vip_to_remove_ads_yes
        public static string become_vip_to_remove_ads_yes
        {
            get
            {
                return Trans.Get("VIP Shop/become_vip_to_remove_ads_yes");
            }
        }


        // blocked
        public static string blocked
        {
            get
            {
                return Trans.Get("VIP Shop/blocked");
            }
        }


        // bonus
        public static string bonus
        {
            get
            {
                return Trans.Get("VIP Shop/bonus");
            }
        }


        // BUY
        public static string BUY
        {
            get
            {
                // Settings.BUY reads Settings/BUY, a separate term.
                return Trans.Get("VIP Shop/BUY");
            }
        }


        // BUY_PREMIUM
        public static string BUY_PREMIUM
        {
            get
            {
                return Trans.Get("VIP Shop/BUY_PREMIUM");
            }
        }


        // BUY_VIP
        public static string BUY_VIP
        {
            get
            {
                return Trans.Get("VIP Shop/BUY_VIP");
            }
        }


        // daily_coins
        public static string daily_coins
        {
            get
            {
                return Trans.Get("VIP Shop/daily_coins");
            }
        }


        // day
        public static string day
        {
            get
            {
                return Trans.Get("VIP Shop/day");
            }
        }


        // days
        public static string days
        {
            get
            {
                // day and days are a singular and plural pair; the caller picks by count.
                return Trans.Get("VIP Shop/days");
            }
        }


        // explanation
        public static string explanation
        {
            get
            {
                return Trans.Get("VIP Shop/explanation");
            }
        }


        // explanation_achievements
        public static string explanation_achievements
        {
            get
            {
                return Trans.Get("VIP Shop/explanation_achievements");
            }
        }


        // explanation_blocked
        public static string explanation_blocked
        {
            get
            {
                return Trans.Get("VIP Shop/explanation_blocked");
            }
        }


        // explanation_dailycoins
        public static string explanation_dailycoins
        {
            get
            {
                return Trans.Get("VIP Shop/explanation_dailycoins");
            }
        }


        // explanation_freeshops
        public static string explanation_freeshops
        {
            get
            {
                return Trans.Get("VIP Shop/explanation_freeshops");
            }
        }


        // explanation_friends
        public static string explanation_friends
        {
            get
            {
                // The explanation_* entries and their _ios twins are independent keys; no platform
                // check happens here.
                return Trans.Get("VIP Shop/explanation_friends");
            }
        }


        // explanation_friends_ios
        public static string explanation_friends_ios
        {
            get
            {
                return Trans.Get("VIP Shop/explanation_friends_ios");
            }
        }


        // explanation_ios
        public static string explanation_ios
        {
            get
            {
                return Trans.Get("VIP Shop/explanation_ios");
            }
        }


        // explanation_limitpoints
        public static string explanation_limitpoints
        {
            get
            {
                return Trans.Get("VIP Shop/explanation_limitpoints");
            }
        }


        // explanation_limitpoints_ios
        public static string explanation_limitpoints_ios
        {
            get
            {
                return Trans.Get("VIP Shop/explanation_limitpoints_ios");
            }
        }


        // explanation_matches
        public static string explanation_matches
        {
            get
            {
                return Trans.Get("VIP Shop/explanation_matches");
            }
        }


        // explanation_matches_ios
        public static string explanation_matches_ios
        {
            get
            {
                return Trans.Get("VIP Shop/explanation_matches_ios");
            }
        }


        // explanation_monthlybonus
        public static string explanation_monthlybonus
        {
            get
            {
                return Trans.Get("VIP Shop/explanation_monthlybonus");
            }
        }


        // explanation_noads
        public static string explanation_noads
        {
            get
            {
                return Trans.Get("VIP Shop/explanation_noads");
            }
        }


        // explanation_noads_ios
        public static string explanation_noads_ios
        {
            get
            {
                return Trans.Get("VIP Shop/explanation_noads_ios");
            }
        }


        // explanation_public_chat
        public static string explanation_public_chat
        {
            get
            {
                return Trans.Get("VIP Shop/explanation_public_chat");
            }
        }


        // explanation_public_chat_ios
        public static string explanation_public_chat_ios
        {
            get
            {
                return Trans.Get("VIP Shop/explanation_public_chat_ios");
            }
        }


        // explanation_rooms
        public static string explanation_rooms
        {
            get
            {
                return Trans.Get("VIP Shop/explanation_rooms");
            }
        }


        // explanation_rooms_ios
        public static string explanation_rooms_ios
        {
            get
            {
                return Trans.Get("VIP Shop/explanation_rooms_ios");
            }
        }


        // explanation_vipelements
        public static string explanation_vipelements
        {
            get
            {
                return Trans.Get("VIP Shop/explanation_vipelements");
            }
        }


        // explanation_vipelements_ios
        public static string explanation_vipelements_ios
        {
            get
            {
                return Trans.Get("VIP Shop/explanation_vipelements_ios");
            }
        }


        // footer_premium_text
        public static string footer_premium_text
        {
            get
            {
                return Trans.Get("VIP Shop/footer_premium_text");
            }
        }


        // FREE
        public static string FREE
        {
            get
            {
                // Avatarometer.FREE reads Avatarometer/FREE, a separate term.
                return Trans.Get("VIP Shop/FREE");
            }
        }


        // free_access
        public static string free_access
        {
            get
            {
                return Trans.Get("VIP Shop/free_access");
            }
        }


        // free_shops
        public static string free_shops
        {
            get
            {
                return Trans.Get("VIP Shop/free_shops");
            }
        }


        // friends
        public static string friends
        {
            get
            {
                // Lower-case friends is distinct from UserProfile.FRIENDS and Settings.FRIENDS.
                return Trans.Get("VIP Shop/friends");
            }
        }


        // ios_vip_conditions
        public static string ios_vip_conditions
        {
            get
            {
                return Trans.Get("VIP Shop/ios_vip_conditions");
            }
        }


        // limit_points
        public static string limit_points
        {
            get
            {
                return Trans.Get("VIP Shop/limit_points");
            }
        }


        // limited_by_level
        public static string limited_by_level
        {
            get
            {
                return Trans.Get("VIP Shop/limited_by_level");
            }
        }


        // matches
        public static string matches
        {
            get
            {
                return Trans.Get("VIP Shop/matches");
            }
        }


        // monthly_bonus
        public static string monthly_bonus
        {
            get
            {
                return Trans.Get("VIP Shop/monthly_bonus");
            }
        }


        // no_ads
        public static string no_ads
        {
            get
            {
                return Trans.Get("VIP Shop/no_ads");
            }
        }


        // PREMIUM
        public static string PREMIUM
        {
            get
            {
                return Trans.Get("VIP Shop/PREMIUM");
            }
        }


        // public_chat
        public static string public_chat
        {
            get
            {
                return Trans.Get("VIP Shop/public_chat");
            }
        }


        // unlimited
        public static string unlimited
        {
            get
            {
                return Trans.Get("VIP Shop/unlimited");
            }
        }


        // venues
        public static string venues
        {
            get
            {
                return Trans.Get("VIP Shop/venues");
            }
        }


        // VIP
        public static string VIP
        {
            get
            {
                return Trans.Get("VIP Shop/VIP");
            }
        }


        // vip_elements
        public static string vip_elements
        {
            get
            {
                // The last VIP Shop term; like the rest, its key starts with the spaced category
                // name.
                return Trans.Get("VIP Shop/vip_elements");
            }
        }

    }


    /// <summary>
    /// Ten terms under Winner/. POSITION_2 to POSITION_4 carry the place in the key, with place
    /// numbers running from 2 to 4, so a place p maps to "Winner/POSITION_" + p. YOU_WON, YOU_LOSE
    /// and DRAW are separate fixed terms.
    /// </summary>
    public static class Winner
    {

        // COINS_WINNED
        public static string COINS_WINNED
        {
            get
            {
                // A plain lookup; any amount shown with this text comes from the caller, for
                // example through Vars.
                return Trans.Get("Winner/COINS_WINNED");
            }
        }


        // DRAW
        public static string DRAW
        {
            get
            {
                // BubblesGame.Draw reads BubblesGame/Draw from the I2Game source, a different term
                // from this one.
                return Trans.Get("Winner/DRAW");
            }
        }


        // LEVEL_UP
        public static string LEVEL_UP
        {
            get
            {
                return Trans.Get("Winner/LEVEL_UP");
            }
        }


        // MATCH_SUMMARY_TITLE
        public static string MATCH_SUMMARY_TITLE
        {
            get
            {
                return Trans.Get("Winner/MATCH_SUMMARY_TITLE");
            }
        }


        // POSITION_2
        public static string POSITION_2
        {
            get
            {
                // For p=2 the built key is Winner/POSITION_2, read by this property.
                return Trans.Get("Winner/POSITION_2");
            }
        }


        // POSITION_3
        public static string POSITION_3
        {
            get
            {
                return Trans.Get("Winner/POSITION_3");
            }
        }


        // POSITION_4
        public static string POSITION_4
        {
            get
            {
                // The highest place with a term here; p=5 would build a key this class does not
                // list.
                return Trans.Get("Winner/POSITION_4");
            }
        }


        // venue_unblocked
        public static string venue_unblocked
        {
            get
            {
                return Trans.Get("Winner/venue_unblocked");
            }
        }


        // YOU_LOSE
        public static string YOU_LOSE
        {
            get
            {
                return Trans.Get("Winner/YOU_LOSE");
            }
        }


        // YOU_WON
        public static string YOU_WON
        {
            get
            {
                return Trans.Get("Winner/YOU_WON");
            }
        }

    }


    /// <summary>
    /// Four general terms under Words/, read through Get like every class above Custom.
    /// </summary>
    public static class Words
    {

        // BetDots
        public static string BetDots
        {
            get
            {
                // BetDots and PointsDots are separate keys; the suffix is part of each term name.
                return Trans.Get("Words/BetDots");
            }
        }


        // LOADING
        public static string LOADING
        {
            get
            {
                return Trans.Get("Words/LOADING");
            }
        }


        // online
        public static string online
        {
            get
            {
                return Trans.Get("Words/online");
            }
        }


        // PointsDots
        public static string PointsDots
        {
            get
            {
                return Trans.Get("Words/PointsDots");
            }
        }

    }


    /// <summary>
    /// Game texts for the offline match setup, where the time modes are the AI levels.
    /// </summary>
    public static class Custom
    {

        // AILevel
        public static string AILevel
        {
            // Custom reads through GameGet, so these terms live in the I2Game source.
            // Trans.Get("Custom/Easy") would ask I2Languages instead and need not find them.
            get
            {
                // The first GameGet read in a session triggers the load of the I2Game prefab.
                return Trans.GameGet("Custom/AILevel");
            }
        }


        // AlertMobile
        public static string AlertMobile
        {
            get
            {
                return Trans.GameGet("Custom/AlertMobile");
            }
        }


        // Easy
        public static string Easy
        {
            get
            {
                // Easy, Medium and Hard are three separate terms; callers decide which level maps
                // to which property.
                return Trans.GameGet("Custom/Easy");
            }
        }


        // Hard
        public static string Hard
        {
            get
            {
                return Trans.GameGet("Custom/Hard");
            }
        }


        // Medium
        public static string Medium
        {
            get
            {
                // Declared after Hard because of alphabetical ordering, not level order.
                return Trans.GameGet("Custom/Medium");
            }
        }

    }


    /// <summary>
    /// Game texts of the chat bubbles sent when a match ends.
    /// </summary>
    public static class BubblesGame
    {

        // Draw
        public static string Draw
        {
            // Like Custom, this class uses GameGet, so its terms come from I2Game, not
            // I2Languages.
            get
            {
                // Winner.DRAW reads Winner/DRAW from I2Languages, a separate term in a separate
                // source.
                return Trans.GameGet("BubblesGame/Draw");
            }
        }


        // Won
        public static string Won
        {
            get
            {
                // Winner.YOU_WON is a different term in the other source; the two are translated
                // independently.
                return Trans.GameGet("BubblesGame/Won");
            }
        }

    }

	}
}
