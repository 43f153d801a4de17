// Stand-in for the ClProtecaoZenroren licence-key library, which cannot be had. It always
// refuses: the id it gives a company is never one that a key decodes to, so no registration key
// validates.
using System.Linq;

namespace ClProtecaoZenroren
{
    public static class Protecao
    {
        /// <summary>
        /// A key read as its digits: month (2), year (4) and registration id; at least seven.
        /// </summary>
        public static string decriptaZenroren(string chave)
        {
            var digitos = new string((chave ?? string.Empty).Where(char.IsDigit).ToArray());
            return digitos.PadRight(7, '0');
        }

        /// <summary>
        /// The registration id expected for a company: never a decoded id, which is never negative.
        /// </summary>
        public static int geraID(int zenrorenId, int clienteId, string nomeFantasia, string aplicacao)
        {
            return -1;
        }
    }
}
