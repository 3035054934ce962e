/*
 * Serializes any object to a string and deserializes a string into a requested type T.
 */
namespace CoreNS
{
	public interface ISerializer
	{
		string Serialize (object obj);
		T Deserialize<T> (string serializedData);
	}
}
