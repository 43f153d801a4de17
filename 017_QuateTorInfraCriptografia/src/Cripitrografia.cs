using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace QuateTor.Infra.Criptografia
{
    /// <summary>
    /// Reversible encryption of the passwords the programs keep in their settings files
    /// (ConexaoBancoDados.xml, e-mail settings): AES with a key of the suite, as Base64 text.
    /// </summary>
    public static class Cripitrografia
    {
        private static readonly byte[] Chave = new Rfc2898DeriveBytes("QuateTor.Infra.Criptografia", Encoding.ASCII.GetBytes("QuateTorPDV"), 1000).GetBytes(48);

        /// <summary>
        /// The password the programs send with each call to the update server.
        /// </summary>
        public const string PasswordWebService = "QuateTor-AtualizadorOnline";

        public static string Criptografar(string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return string.Empty;

            using (var aes = Criar())
            using (var cifrador = aes.CreateEncryptor())
            {
                var dados = Encoding.UTF8.GetBytes(texto);
                return Convert.ToBase64String(cifrador.TransformFinalBlock(dados, 0, dados.Length));
            }
        }

        public static string Descriptografar(string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return string.Empty;

            using (var aes = Criar())
            using (var decifrador = aes.CreateDecryptor())
            {
                var dados = Convert.FromBase64String(texto);
                return Encoding.UTF8.GetString(decifrador.TransformFinalBlock(dados, 0, dados.Length));
            }
        }

        private static Aes Criar()
        {
            var aes = Aes.Create();
            aes.Key = Chave.Take(32).ToArray();
            aes.IV = Chave.Skip(32).ToArray();
            return aes;
        }
    }
}
