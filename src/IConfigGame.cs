/*
 * A game configuration that is also ISfsSerializable. It holds one list of players modes and three
 * game-mode lists, A, B and C, each with its own default. It also holds a config definition, a
 * venue, and flags for custom players and a human default opponent.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;

namespace CoreNS
{
	public  interface IConfigGame:ISfsSerializable{
		/// <summary>
		/// Each Add method returns IConfigGame, so modes can be added in a chain.
		/// </summary>
		IConfigGame AddPlayersMode(IPlayersMode playersMode);
		IConfigGame AddGameModeA (IGameMode gameMode);
		IConfigGame AddGameModeB (IGameMode gameMode);
		IConfigGame AddGameModeC (IGameMode gameMode);
		List<IPlayersMode> GetPlayersModes();
		List<IGameMode> GetGameModesA ();
		List<IGameMode> GetGameModesB ();
		List<IGameMode> GetGameModesC ();
		IPlayersMode GetDefaultPlayersMode();
		IGameMode GetDefaultGameModeA ();
		IGameMode GetDefaultGameModeB ();
		IGameMode GetDefaultGameModeC ();
		IGameMode FindGameMode(string gameModeName);
		IPlayersMode FindPlayerMode(string playerModeName);
		bool IsThereOptionsToConfig ();
		void DisableCustomPlayers ();
		bool IsEnabledCustomPlayers();
		void SetHumanAsDefaultOpponent ();
		bool IsHumanDefaultOpponnent ();
		IConfigDefinition GetDefinition ();
		void SetConfigDefinition (IConfigDefinition config);
		void SetVenue (IVenue venue);
		IVenue GetVenue ();
	}
}
