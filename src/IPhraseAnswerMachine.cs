/*
 * Takes a match chat message and returns a chat message in reply.
 */
namespace CoreNS
{
	public interface IPhraseAnswerMachine
	{
		IMatchChatMessage Answer (IMatchChatMessage message);
	}
}
