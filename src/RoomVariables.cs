/*
 * Names short string keys for room variables, some of them marked as prefixes.
 */
using System;

namespace CoreNS
{
	
	public class RoomVariables
	{
		public const String GAME_MODE_PREFIX 			= "g";
		public const String PLAYERS_MODE				= "p";

		public const String PLAYER_PREFIX 				= "n";
		public const String INITIAL_STATUS_SENT			= "i";
		public const String VENUE 						= "v";
		public const String MATCH_ID 					= "d";
		public const String ACTION_BUFFER_SIZE 			= "b";
		/// <summary>
		/// Any key starting with nsfs also starts with n, so a StartsWith match on PLAYER_PREFIX
		/// alone matches both.
		/// </summary>
		public const String PLAYER_AS_SFSOBJECT_PREFIX 	= "nsfs";
		public const String NFC_PLAYER_NAMES_PREFIX					  = "j";
		
		

	}
}
