/*
 * Carries registration data that can be serialized to an SFS object: username, email, password,
 * sex, country code and language.
 */
namespace CoreNS
{
	public interface IRegisterInfo : ISfsSerializable
	{
		string Username { get; }
		string Email { get; }
		string Password { get; }
		string Sex { get; }
		string CountryCode { get; }
		string Language { get; }
	}
}
