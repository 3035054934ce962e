/*
 * Read-only view of the injected state changer's current state.
 */
using UnityEngine;

namespace CoreNS{
    public class StateMachine : IStateMachine
    {
        [Inject]
        public IStateChanger stateChanger { get; set; }

		public string GetCurrentState()
		{
			return stateChanger.GetCurrentState ();
		}

        public bool IsCurrentState(string stateName)
        {
            // Null on either side never matches; otherwise the comparison is ordinal, so ""
            // matches right after a reset.
            if(stateName == null || stateChanger.GetCurrentState() == null)
                return false;
            
            return stateName == stateChanger.GetCurrentState();
        }
    }
}
