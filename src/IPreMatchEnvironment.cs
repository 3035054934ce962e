/*
 * Exposes the start-match environment held before a match.
 */
using Sfs2X.Entities.Data;

namespace CoreNS
{
	public interface IPreMatchEnvironment
	{
		IStartMatchEnvironment StartMatchEnvironment { get; }
	}
}
