/*
 * Tracks the slots screen as a state plus a substate, and keeps the previous value of each so
 * callers can see where they came from.
 */
namespace CoreNS
{
    public class SlotsStateMachine
    {
        private string currentState = States.SlotsStates.INITLIALIZING;
        private string previousState = States.SlotsStates.INITLIALIZING;

        private string currentSubstate = States.SlotsStates.IDLE;
        private string previousSubState = States.SlotsStates.IDLE;

        /// <summary>
        /// Shifts both pairs at once. Leaving out substate sets it to IDLE, so a plain state change
        /// also resets the substate.
        /// </summary>
        public void MoveNext(string state, string substate = States.SlotsStates.IDLE)
        {
            previousState = currentState;
            currentState = state;

            previousSubState = currentSubstate;
            currentSubstate = substate;
        }

        public string CurrentState()
        {
            return currentState;
        }

        public string PreviousState()
        {
            return previousState;
        }

        public string CurrentSubstate()
        {
            return currentSubstate;
        }

        public string PreviousSubstate()
        {
            return previousSubState;
        }

        public bool isOnState(string state)
        {
            return currentState == state;
        }

        /// <summary>
        /// Both must match; the one-argument overload ignores the substate.
        /// </summary>
        public bool isOnState(string state, string substate)
        {
            return currentState == state && currentSubstate == substate;
        }

    }
}
