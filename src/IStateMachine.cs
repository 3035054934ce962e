/*
 * Reads the current state name and checks it against a given name.
 */
namespace CoreNS
{
	public interface IStateMachine
	{
		string GetCurrentState ();
		bool IsCurrentState (string stateName);
	}
}
