/*
 * Wraps a raw password string and compares two passwords by their raw text, using ordinal string
 * equality.
 */
using System;

namespace CoreNS
{
    public class Password : IPassword
    {
        private string rawPassword;

        public Password(string rawPassword)
        {
            this.rawPassword = rawPassword;
        }

        public string RawPassword
        {
            get 
            {
                return rawPassword; 
            }
        }

        public override bool Equals(object obj)
        {
            // The cast throws InvalidCastException for any object that is not an IPassword; null
            // passes the cast and returns false.
            IPassword passwordCompare = (IPassword) obj;

            if (passwordCompare == null)
            {
                return false;
            }

            return RawPassword.Equals(passwordCompare.RawPassword);
        }
    }
}
