/*
 * Decides which player plays white at the start of a match. Run queues a RaffleAction only for
 * offline matches. When its response arrives, OnActionReponse turns the raffle value into the
 * white index, gives that player the turn, creates the pieces and dispatches "raffleShow". The
 * simulate and timeout hooks do nothing, and the action reports a zero turn time and ignores
 * timeouts.
 */
using CoreNS;

namespace GameNS
{
    public class GameRequestInitialStatusCommand : ActionCommand
	{
        public GameRequestInitialStatusCommand()
        {
        }

        [Inject]
        public MatchLogic matchLogic { get; set; }

        [Inject]
        public IPlayerManager playerManager { get; set; }

        [Inject]
        public PieceController pieceController { get; set; }

        public override void Run()
        {
            if (matchManager.Match.IsOffline())
            {
                // Both players must be human for the raffle to be fixed. See RaffleAction.Create.
                bool bothOfflineHumans = playerManager.GetPlayer(0).IsHuman() && playerManager.GetPlayer(1).IsHuman();
                RaffleAction act = RaffleAction.Create(bothOfflineHumans);
                actionProvider.AddAction(act);
            }
        }


        public override void OnActionReponse(IAction _action)
        {
            //The raffle result sets the white player index and the pieces are created
            RaffleAction act = (RaffleAction)_action;

            // Only values strictly above 0.5 give white to player 0. For example, 0.999 gives 0,
            // while 0.5 or 0.3 gives 1.
            if (act.r > 0.5f)
            {
                matchLogic.whitePlayerIndex = 0;
            }
            else
            {
                matchLogic.whitePlayerIndex = 1;
            }

            // Whoever holds white takes the first turn.
            turnManager.SetTurnIndex(matchLogic.whitePlayerIndex);

            pieceController.CreatePieces();
            dispatcher.Dispatch("raffleShow");
        }

        public override void SimulateAction()
        {
            
        }

        public override void SimulateNpcAction()
        {
            
        }

        public override void TimeoutAction()
        {
            
        }

        public override int TurnTime()
        {
            return 0;
        }

        public override bool IsTimeoutAwareAction()
        {
            return false;
		}
	}
}
