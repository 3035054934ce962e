/*
 * Holds string constants that name sound effects.
 */
using UnityEngine;

namespace CoreNS 
{
	/// <summary>
	/// FXManager's string overloads use a name both as the clip cache key and as the path given to
	/// MyResources.Load, so a value must match a loadable resource name exactly. Because these are
	/// const, each value is compiled into every caller that uses it.
	/// </summary>
	public class FXConst 
	{
		public const string BUTTON_PRESS_SOUND 				= "Button Press Sound";
		public const string BUY_ITEM 						= "Buy Item";
		public const string CHALLENGE_INVITATION 			= "Challenge Invitation";
		public const string COLLECTING_CHIPS 				= "Collecting Chips";
		public const string LEVEL_UP 						= "Level Up";
		public const string LEVEL_UP_AFTER_MATCH 			= "Level Up After Match";
		public const string MATCH_LOSE_TIE 					= "Match Lose Tie";
		public const string MATCH_STARTING 					= "Match Starting";
		public const string MATCH_WIN 						= "Match Win";
		public const string PRIVATE_CHAT_NOTIFICATION 		= "Private Chat Notification";
		public const string TIME_RUNNING_OUT 				= "Time Running Out";
		public const string TIME_UP 						= "Time Up";
		public const string YOUR_TURN 						= "Your Turn";
        public const string SEARCH_PLAYER                   = "Search Player";
        public const string MATCH_MATCHING                  = "Match Matching";
	}
}
