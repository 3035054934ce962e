/*
 * Prepares a chess match before play begins. It picks a per-player clock from the game mode: 180,
 * 240 or 300 seconds for modes 3_1, 4_2 and 5_3, and 0 if none matches. It then sets the search
 * depths of the "CG Engine" component. It numbers each player by position and hands out the clock,
 * and finally asks the piece controller to create zombies.
 */
using CoreNS;

namespace GameNS
{
    public class GameStartMatchCommand : RawCommand
    {
        public GameStartMatchCommand()
        {
        }

        [Inject]
        public IMatchManager matchManager { get; set; }

        [Inject]
        public IPlayerManager playerManager { get; set; }

        [Inject]
        public PieceController pieceController { get; set; }

        override public void Run()
        {
            int seconds = 0;
            if (matchManager.Match.GetTypeModeA<ChessGameMode>().Is3_1())
            {
                seconds = 180;
            }
            else if (matchManager.Match.GetTypeModeA<ChessGameMode>().Is4_2())
            {
                seconds = 240;
            }
            else if (matchManager.Match.GetTypeModeA<ChessGameMode>().Is5_3())
            {
                seconds = 300;
            }

            //Set engine search depth
            cgEngine ce = UnityEngine.GameObject.Find("CG Engine").GetComponent<cgEngine>();
            // Online matches always use depths 1 and 2, whatever the mode. Offline depths grow
            // with the mode, from 2/3 up to 4/5.
            if (matchManager.Match.IsOnline())
            {
                ce.SearchDepthWeak = 1;
                ce.SearchDepthStrong = 2;
            }
            else if (matchManager.Match.GetTypeModeA<ChessGameMode>().Is3_1())
            {
                ce.SearchDepthWeak = 2;
                ce.SearchDepthStrong = 3;
            }
            else if (matchManager.Match.GetTypeModeA<ChessGameMode>().Is4_2())
            {
                ce.SearchDepthWeak = 3;
                ce.SearchDepthStrong = 4;
            }
            else if (matchManager.Match.GetTypeModeA<ChessGameMode>().Is5_3())
            {
                ce.SearchDepthWeak = 4;
                ce.SearchDepthStrong = 5;
            }

            // Endgame search copies the strong depth. If no branch matched, this is the
            // component's existing strong depth.
            ce.SearchDepthEndGame = ce.SearchDepthStrong;



            for (int i = 0; i < playerManager.CountPlayers(); i++)
            {
                ChessPlayer pl = playerManager.GetPlayer<ChessPlayer>(i);
                // EndCommand later relies on this index being 0 or 1 to find the losing player.
                pl.playerIndex = i;
                pl.seconds = seconds;
            }

            pieceController.CreateZombies();
        }
    }
}
