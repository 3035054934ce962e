/*
 * Wraps a password and exposes its raw string value.
 */
namespace CoreNS
{
	public interface IPassword
	{
		string RawPassword { get; }
	}
}
