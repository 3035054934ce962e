/*
 * Returns a new, empty Sfs2X SFSObject on each call.
 */
using Sfs2X.Entities.Data;

namespace CoreNS
{
	public class SfsFactory
	{
		public static ISFSObject Create()
		{
			return SFSObject.NewInstance();
		}
	}
}
