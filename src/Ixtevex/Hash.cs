/*
 * Hashes text as UTF-8 bytes with MD5 or SHA-1 and returns the digest in lowercase hex. Each
 * public method creates and disposes its own algorithm and hands it to the shared ToHex.
 */
using System.Security.Cryptography;
using System.Text;

namespace Ixtevex
{
    /// <summary>
    /// Skróty tekstu w zapisie szesnastkowym małymi literami, tak jak MD5() i SHA1() MySQL.
    /// </summary>
    class Hash
    {
        public static string MD5(string text)
        {
            using (HashAlgorithm algorithm = System.Security.Cryptography.MD5.Create())
            {
                return ToHex(algorithm, text);
            }
        }

        public static string SHA1(string text)
        {
            using (HashAlgorithm algorithm = System.Security.Cryptography.SHA1.Create())
            {
                return ToHex(algorithm, text);
            }
        }

        private static string ToHex(HashAlgorithm algorithm, string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in algorithm.ComputeHash(Encoding.UTF8.GetBytes(text)))
            {
                // "x2" writes each byte as two lowercase hex digits, so MD5 gives 32 characters
                // and SHA-1 gives 40.
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
