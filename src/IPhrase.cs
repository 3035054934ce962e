/*
 * Represents a named chat phrase that can be switched on, switched off and queried for its active
 * state.
 */
namespace CoreNS
{
	public interface IPhrase
	{
		string Name { get; }
		void Activate ();
		void Deactivate ();
		bool IsActive ();
	}
}
