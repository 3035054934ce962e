/*
 * Wraps a named sex value and checks whether it is man, woman or undefined.
 */
namespace CoreNS
{
	public interface ISex
	{
		string Name { get; }
		bool IsMan ();
		bool IsWoman ();
		bool IsUndefined ();
	}
}
