using CoreNS;

namespace GameNS
{
    /// <summary>
    /// State "turnAnalize": after a move the turn passes to the other player, and the match ends
    /// on checkmate, on a draw rule of MatchLogic, or when a player's time ran out (the event
    /// carries his timeout MoveAction). Otherwise the next turn starts.
    /// </summary>
    public class TurnAnalyzeCommand : StateCommand
    {
        public TurnAnalyzeCommand()
        {
        }

        [Inject]
        public MatchLogic matchLogic { get; set; }

        [Inject]
        public ITurnManager turnManager { get; set; }

        public override void Run()
        {
            MoveAction timeout = evt.data as MoveAction;
            turnManager.MoveToNextPlayer();

            if (timeout != null && timeout.IsTimeout())
            {
                End(turnManager.GetTurnPlayer<ChessPlayer>());
                return;
            }

            ChessPlayer winner = matchLogic.Winner();
            if (winner != null)
            {
                End(winner);
            }
            else if (matchLogic.IsDraw() != string.Empty)
            {
                End(null);
            }
            else
            {
                dispatcher.Dispatch(StateStore.USER_MOVES);
            }
        }

        private void End(ChessPlayer winner)
        {
            matchLogic.auxMatchFinished = true;
            dispatcher.Dispatch(StateStore.END, winner);
        }
    }
}
