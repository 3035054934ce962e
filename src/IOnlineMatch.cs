/*
 * Tracks whether the current online match has been resynchronized or is a new match.
 */
namespace CoreNS
{
	public interface IOnlineMatch
	{
		bool IsResyncronized();
		void SetAsResyncronized();
		void SetAsNewOnlineMatch();
	}
}
