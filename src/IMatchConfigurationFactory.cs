/*
 * Builds a MatchConfiguration from a config definition, from game mode names, or from one to three
 * game modes plus a players mode.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface IMatchConfigurationFactory {
		MatchConfiguration Create(IConfigDefinition configDefinition);
		MatchConfiguration Create(List<string> gameModeNames);
		MatchConfiguration Create(IGameMode typeModeA,IPlayersMode playersMode);
		MatchConfiguration Create(IGameMode typeModeA,IGameMode typeModeB,IPlayersMode playersMode);
		MatchConfiguration Create (IGameMode typeModeA,IGameMode typeModeB,IGameMode typeModeC,IPlayersMode playersMode);
	}
}
