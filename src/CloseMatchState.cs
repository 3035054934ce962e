/*
 * Match state that always reports closed; MatchInfo picks it for any DTO state other than "OPEN".
 */
namespace CoreNS
{
    public class CloseMatchState : IMatchState
    {

        public CloseMatchState()
        {
        }

        public bool IsOpen(){
            return false;
        }

        public bool IsClose(){
            return true;
        }
    }
}
