using UnityEngine;
using CoreNS;

namespace GameNS {
	public class ConfigGame : ApplicationConfiguration{
		
		/// <summary>
		/// The first time mode is also used as the default challenge below, so it must be
		/// registered before SetDefaultChallenge.
		/// </summary>
		public ConfigGame()  : base() {
			//modos de juego
			ChessGameMode timeMode = new ChessGameMode ("Time4_2");
			Players2Mode twoPlayers = new Players2Mode();

			//registramos el modo de juego
			AddPlayersMode (twoPlayers);
			AddGameModeA (timeMode);
			AddGameModeA (new ChessGameMode ("Time3_1"));
			AddGameModeA (new ChessGameMode ("Time5_3"));
			
			//registramos lo que es el player 
			SetPlayerClass<ChessPlayer>();
			
			//registramos todas las acciones que trabajan de forma particular en este juego
			RegisterAction<RaffleAction>();
			RegisterAction<MoveAction>();
			
			//distancia maxima para realizar una accion
			//0 es infinita, cualquier otro valor limita el area a dicho valor
			SetsMaxActionDistance(0);
			
			//registramos el reto por defecto
			SetDefaultChallenge ( timeMode, twoPlayers );
			
			//registramos las conexiones
			AddVenue( new PassportVenue(false) );
			AddVenue( new TuristVenue(true) );
			AddVenue( new PriorityVenue(true) );
			
			//registramos todos los diseños
			AddDesign( "classic" );
			AddDesign( "stone" );
			AddDesign( "neon" );
			AddDesign( "candy" );
			AddDesign( "elvish" );
			AddDesign( "wood" );
			AddDesign( "basic" );
			AddDesign( "red" );
			AddDesign( "cottoncandy" );
			AddDesign ( "blue" );
			AddDesign ( "green" );
			AddDesign ( "marble" );
			AddDesign ( "plastic_3d" );
			AddDesign ( "stone_3d" );
			AddDesign ( "wood_3d" );
		}

		public override string AppVersion {
				get { return "5.0.0"; }
		}

		/// <summary>
		/// Cache version is the server's game version for zone "css" plus a fixed offset of 14.
		/// Raising the offset changes the cache version.
		/// </summary>
		public override int AppCacheVersion {
				get { return this.versionCalculator.GetGameVersion("css") + 14 ; }
		}
	}
}
