/*
 * Converts objects to SFS objects, fills a given target of type T from an SFS object, and
 * serializes a config definition.
 */
using Sfs2X.Entities.Data;

namespace CoreNS
{
	public interface ISfsSerializer
	{
		ISFSObject Serialize (object target);
		T Deserialize<T> (T target, Sfs2X.Entities.Data.ISFSObject sfsObject);
		ISFSObject SerializeConfig (IConfigDefinition config);
	}
}
