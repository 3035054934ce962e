/*
 * Lets an object write itself to an SFS object and read itself back from one.
 */
using Sfs2X.Entities.Data;

namespace CoreNS
{
	public interface ISfsSerializable
	{
		ISFSObject SfsSerialize ();
		void SfsDeserialize (ISFSObject sfsObj);
	}
}
