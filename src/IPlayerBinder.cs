/*
 * Binds a player proxy, the counterpart whose player properties are settable.
 */
using Sfs2X.Requests;
using Sfs2X.Entities.Data;

namespace CoreNS
{
	public interface IPlayerBinder
	{
		void BindPlayer (IPlayerProxy player);
	}
}
