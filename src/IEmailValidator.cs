/*
 * A single validity check on an email string.
 */
using UnityEngine;

namespace CoreNS{
	public interface IEmailValidator {
		bool IsValid(string email);
	}
}
