/*
 * Match state that always reports open; MatchInfo uses it only when the DTO state is exactly
 * "OPEN".
 */
namespace CoreNS
{
    public class OpenMatchState : IMatchState
    {
        public OpenMatchState()
        {
        }

        public bool IsOpen(){
            return true;
        }

        public bool IsClose(){
            return false;
        }
    }
}
