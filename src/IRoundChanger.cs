/*
 * Changes the round with a single call.
 */
namespace CoreNS
{
	public interface IRoundChanger
	{
		void ChangeRound ();
	}
}
