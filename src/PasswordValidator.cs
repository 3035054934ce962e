/*
 * Checks that a password is 6 to 20 characters long, inclusive, and compares two passwords through
 * their own Equals.
 */
using System;

namespace CoreNS
{
	public class PasswordValidator : IPasswordValidator
	{
		private const int MIN_PASSWORD_LENGTH = 6;
		private const int MAX_PASSWORD_LENGTH = 20;

		public PasswordValidator()
		{
		}

		public bool AreEquals(IPassword passwordA, IPassword passwordB)
		{
			// Returns false if either side is null, even when both are null.
			if (passwordA == null || passwordB == null)
			{
				return false;
			}

			return passwordA.Equals(passwordB);
		}

		public bool IsValid(IPassword password)
		{
			// A null IPassword would throw here; only a null raw string returns false.
			if (password.RawPassword == null)
			{
				return false;
			}

			bool lengthIsValid = (password.RawPassword.Length >= MIN_PASSWORD_LENGTH && password.RawPassword.Length <= MAX_PASSWORD_LENGTH);

			return lengthIsValid;
		}
	}
}
