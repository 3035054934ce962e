/*
 * Switches to a named state, resets the state, and reads the current state name.
 */
namespace CoreNS
{
	public interface IStateChanger
	{
		void ChangeState (string state);
		void ResetState ();
		string GetCurrentState ();
	}
}
