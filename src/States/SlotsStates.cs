/*
 * String constants naming slot states. SlotsStateMachine starts both states at INITLIALIZING and
 * both substates at IDLE, and compares them by string equality.
 */
namespace CoreNS.States
{
    public class SlotsStates
    {
        public const string INITLIALIZING = "INITLIALIZING";
        public const string IDLE = "IDLE";
        public const string SPIN = "SPIN";

            public const string START_SPIN = "START_SPIN";
            public const string STOPPING_SPIN = "STOPPING_SPIN";

            public const string SHOW_SPIN_RESULT = "SHOW_SPIN_RESULT";

            public const string SHOW_BONUS = "SHOW_BONUS";
    } 
}
