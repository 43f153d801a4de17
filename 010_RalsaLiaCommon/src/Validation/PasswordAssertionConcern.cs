/*
 * Checks that a password is given and turns it into a hex MD5 digest after appending a constant
 * suffix, so equal inputs give equal outputs.
 */
using System.Security.Cryptography;
using System.Text;
using RalsaLia.Common.Resources;

namespace RalsaLia.Common.Validation
{
    public class PasswordAssertionConcern
    {
        public static void AssertIsValid(string password)
        {
            AssertionConcern.AssertArgumentNotNull(password, Erros.InvalidUserPassword);
        }

        public static string Encrypt(string password)
        {
            // Adiciona uma chave para garantir segurança do multi-tenant utilizando MD5
            password = password + "|SALT_PLACEHOLDER";
            byte[] hash = MD5.Create().ComputeHash(Encoding.Default.GetBytes(password));
            var stb = new StringBuilder();

            // MD5 gives 16 bytes, and x2 writes each as two lowercase hex digits (byte 10 becomes
            // 0a), so the result is always 32 characters.
            for (int i = 0; i < hash.Length; i++)
            {
                stb.Append(hash[i].ToString("x2"));
            }

            return stb.ToString();
        }
    }
}
