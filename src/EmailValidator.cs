/*
 * Checks email strings against one case-insensitive regular expression, built once in the
 * constructor and reused by every IsValid call.
 */
using System.Text.RegularExpressions;

namespace CoreNS
{
	public class EmailValidator : IEmailValidator
	{
        private Regex ValidEmailRegex;

        public EmailValidator()
		{
			const string pattern = @"^(?!\.)(""([^""\r\\]|\\[""\r\\])*""|([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\.)\.)*)(?<!\.)@[a-z0-9][\w\.-]*[a-z0-9]\.[a-z][a-z\.]*[a-z]$";
			this.ValidEmailRegex = new Regex(pattern, RegexOptions.IgnoreCase);
		}

		public bool IsValid(string email)
		{
			// Null returns false here, because Regex.IsMatch throws on null input.
			if (email == null) 
			{
				return false;
			}

			return ValidEmailRegex.IsMatch(email);
		}
	}
}
