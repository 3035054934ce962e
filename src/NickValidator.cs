/*
 * Accepts a nickname only if it is 3 to 15 characters long and made of ASCII letters, digits,
 * underscore or hyphen.
 */
using System.Text.RegularExpressions;

namespace CoreNS
{
	public class NickValidator : INickValidator
	{
		private const int MIN_NICK_LENGTH = 3;
		private const int MAX_NICK_LENGTH = 15;

 		public NickValidator()
		{
		}

		public bool IsValid(string nick)
		{
			if (nick == null)
			{
				return false;
			}

			bool lengthIsValid = (nick.Length >= MIN_NICK_LENGTH && nick.Length <= MAX_NICK_LENGTH);

			if ( ! lengthIsValid)
			{
				return false;
			}

            // Because of the star this pattern would accept an empty string, but the length check
            // above has already rejected it.
            Regex r = new Regex("^[a-zA-Z0-9_-]*$");
			if ( ! r.IsMatch(nick) )
			{
				return false;
			}

			return true;
		}
	}
}
