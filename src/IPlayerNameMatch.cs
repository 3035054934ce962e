/*
 * Pairs a username match string with an id.
 */
namespace CoreNS
{
	public interface IPlayerNameMatch
	{
		string UsernameMatch { get; }
		string Id { get; }
	}
}
