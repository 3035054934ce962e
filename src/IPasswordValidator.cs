/*
 * Compares two passwords for equality and checks whether a single password is valid.
 */
namespace CoreNS
{
	public interface IPasswordValidator
	{
		bool AreEquals (IPassword passwordA, IPassword passwordB);
		bool IsValid (IPassword password);
	}
}
