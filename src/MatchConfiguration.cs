/*
 * Fixed bundle of one to three game modes and a players mode; each constructor fills only the
 * modes it receives and leaves the others null.
 */
namespace CoreNS
{
	public class MatchConfiguration {
		public MatchConfiguration (IGameMode typeModeA, IPlayersMode playersMode)
		{
			// With this overload TypeModeB and TypeModeC stay null, so readers must check them.
			TypeModeA = typeModeA;
			PlayersMode = playersMode;
		}

		public MatchConfiguration (IGameMode typeModeA, IGameMode typeModeB, IPlayersMode playersMode)
		{
			TypeModeA = typeModeA;
			TypeModeB = typeModeB;
			PlayersMode = playersMode;
		}

		public MatchConfiguration (IGameMode typeModeA, IGameMode typeModeB, IGameMode typeModeC, IPlayersMode playersMode)
		{
			TypeModeA = typeModeA;
			TypeModeB = typeModeB;
			TypeModeC = typeModeC;
			PlayersMode = playersMode;
		}

		public IGameMode TypeModeA {get; private set;}

		public IGameMode TypeModeB {get; private set;}

		public IGameMode TypeModeC {get; private set;}

		public IPlayersMode PlayersMode {get; private set;}
	}
}
