using CoreNS;

namespace GameNS
{
    /// <summary>
    /// State "raffleShow": the raffle has decided who plays white and the pieces are on the board.
    /// The starting position is recorded for the repetition rule, then the first turn begins.
    /// </summary>
    public class RaffleShowCommand : StateCommand
    {
        public RaffleShowCommand()
        {
        }

        [Inject]
        public MatchLogic matchLogic { get; set; }

        public override void Run()
        {
            matchLogic.AddOneLastStatus();

            // Deferred, so the raffle command that dispatched this state has released before the
            // first turn starts.
            MyTimer.Defer(delegate
            {
                dispatcher.Dispatch(StateStore.USER_MOVES);
            });
        }
    }
}
