/*
 * Wraps a session token string and treats two tokens as equal when their strings match exactly.
 */
namespace CoreNS
{
    public class SessionToken
    {
        private string token;

        public SessionToken(string token)
        {
            this.token = token;
        }

        public string Token
        {
            get
            {
                return token;
            }
        }

        public override bool Equals(object obj)
        {
            // The cast throws for any object that is not a SessionToken. A null argument returns
            // false, while a null token field throws on Equals.
            SessionToken tokenCompare = (SessionToken) obj;

            if (tokenCompare == null)
            {
                return false;
            }

            return token.Equals(tokenCompare.Token);
        }
    }
}
