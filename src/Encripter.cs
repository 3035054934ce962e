/*
 * Wraps a message between two copies of SECRET_KEY and Base64-encodes the result ENCODE_ITERATIONS
 * times. Decode undoes the encoding the same number of times and then strips the key from both
 * ends.
 */
namespace CoreNS
{
    public class Encripter : IEncripter
    {
        private static int ENCODE_ITERATIONS = 3;
        private static string SECRET_KEY = "{SECRET_KEY}";

        public static int ENCODE_CHAT_ITERATIONS = 2;
        public static string ENCODE_CHAT_KEY = "{CHAT_KEY}";

        public Encripter()
        {
        }

        public string Encode(string message)
        {
            string encodedMessage = message;
            encodedMessage = SECRET_KEY + encodedMessage + SECRET_KEY;

            for (int i = 0;i < ENCODE_ITERATIONS;++i)
            {
                encodedMessage = Encoder64.Encode(encodedMessage);
            }

            return encodedMessage;
        }

        public string Decode(string message)
        {
            string decodedMessage = message;

            for (int i = 0; i < ENCODE_ITERATIONS; ++i)
            {
                decodedMessage = Encoder64.Decode(decodedMessage);
            }

            // Assumes the decoded text begins and ends with SECRET_KEY; text shorter than the key
            // makes Remove throw ArgumentOutOfRangeException.
            decodedMessage = decodedMessage.Remove(0, SECRET_KEY.Length);
            decodedMessage = decodedMessage.Remove(decodedMessage.Length - SECRET_KEY.Length);

            return decodedMessage;
        }
    }
}
