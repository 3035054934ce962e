using CoreNS;

namespace GameNS
{
    /// <summary>
    /// State "userShowMove": the pieces move on the board, then the turn is analysed once the
    /// animation is over (twice ANIMATION_TIME, as a castling rook starts after the king).
    /// </summary>
    public class UserShowMoveCommand : StateCommand
    {
        public UserShowMoveCommand()
        {
        }

        public override void Run()
        {
            dispatcher.Dispatch("MOVE_PIECE", (ChessMove)evt.data);

            MyTimer.setTimeout(delegate
            {
                dispatcher.Dispatch(StateStore.TURN_ANALYZE);
            }, (int)(PieceSpriteView.ANIMATION_TIME * 2 * 1000), false);
        }
    }
}
