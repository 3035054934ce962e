using System.Collections.Generic;
using CoreNS;

namespace GameNS
{
    /// <summary>
    /// State "resync": rebuilds the board, the repetition history, the moves counter and the
    /// clocks from a MatchStatus snapshot, then the turn player (already set by the status
    /// response) moves.
    /// </summary>
    public class ResyncCommand : StateCommand
    {
        public ResyncCommand()
        {
        }

        [Inject]
        public MatchLogic matchLogic { get; set; }

        [Inject]
        public PieceController pieceController { get; set; }

        [Inject]
        public IPlayerManager playerManager { get; set; }

        public override void Run()
        {
            MatchStatus matchStatus = (MatchStatus)evt.data;

            matchLogic.whitePlayerIndex = matchStatus.whitePlayerIndex;
            matchLogic.moves = matchStatus.moves;
            matchLogic.SetLastStatus(matchStatus.lastStatus);
            playerManager.GetPlayer<ChessPlayer>(0).seconds = matchStatus.seconds0;
            playerManager.GetPlayer<ChessPlayer>(1).seconds = matchStatus.seconds1;

            // A new scene has no pieces yet: they are created before the snapshot places them.
            if (playerManager.GetPlayer<ChessPlayer>(0).pieces.Count == 0)
            {
                pieceController.CreatePieces();
            }

            List<Piece> queens = matchLogic.SetStatus(matchStatus.status);
            dispatcher.Dispatch("SET_PIECE");
            dispatcher.Dispatch("RESYNC_TO_QUEEN", queens);

            MyTimer.Defer(delegate
            {
                dispatcher.Dispatch(StateStore.USER_MOVES);
            });
        }
    }
}
