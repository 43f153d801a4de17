using System.Security.Cryptography;
using System.Text;

namespace Zenroren.AtualizadorOnline.Server.ValueObject
{
    /// <summary>
    /// One-way protection of the users' passwords: the stored value is the SHA-256 of the password,
    /// in hexadecimal, so a login compares protected values.
    /// </summary>
    public static class ProtecaoZenroren
    {
        public static string Criptografar(string texto)
        {
            using (var sha = SHA256.Create())
            {
                var retorno = new StringBuilder();
                foreach (var b in sha.ComputeHash(Encoding.UTF8.GetBytes(texto ?? "")))
                    retorno.Append(b.ToString("x2"));
                return retorno.ToString();
            }
        }
    }
}
