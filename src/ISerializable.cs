/*
 * Lets an object write itself to a string and restore its state from one.
 */
namespace CoreNS
{
	public interface ISerializable 
	{
		string Serialize ();
		void Deserialize (string data);
	}
}
