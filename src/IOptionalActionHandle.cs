/*
 * Handles a single optional action passed in by the caller.
 */
namespace CoreNS
{
	public interface IOptionalActionHandle
	{
	    void Handle( IAction action );
	}
}
