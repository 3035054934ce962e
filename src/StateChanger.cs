/*
 * Holds the current state name, empty at start and after ResetState; ChangeState stores any value,
 * null included.
 */
using UnityEngine;

namespace CoreNS{
    public class StateChanger : IStateChanger
    {

        private string currentState = string.Empty;

        public void ChangeState(string state)
        {
            this.currentState = state;
        }

        public string GetCurrentState()
        {
            return this.currentState;
        }

        public void ResetState()
        {
            this.currentState = string.Empty;
        }
    }
}
