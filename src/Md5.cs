/*
 * Produces the MD5 digest of a string as 32 uppercase hex characters.
 */
using System.Security.Cryptography;
using System.Text;

namespace CoreNS
{
    public class Md5
    {
        public Md5()
        {
        }

        public static string CalculateMD5Hash(string input)
        {
            // step 1, calculate MD5 hash from input
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            // ASCII encoding turns each non-ASCII character into '?', so inputs that differ only
            // in such characters hash the same.
            byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
            byte[] hash = md5.ComputeHash(inputBytes);

            // step 2, convert byte array to hex string
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // X2 writes each byte as two uppercase hex digits; for example, 10 becomes 0A.
                sb.Append(hash[i].ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
