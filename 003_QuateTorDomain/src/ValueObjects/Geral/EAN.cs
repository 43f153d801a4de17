using System.Linq;

namespace QuateTor.Domain.ValueObjects.Geral
{
    /// <summary>
    /// Builds EAN-8 and EAN-13 barcodes from their parts, adding the check digit.
    /// </summary>
    public static class EAN
    {
        /// <summary>
        /// The 7 digits of the parts plus the check digit.
        /// </summary>
        public static string ObterEAN8(string prefixo, string grupo, string codigo)
        {
            return ComDigito(prefixo + grupo + codigo);
        }

        /// <summary>
        /// The 12 digits of the parts plus the check digit.
        /// </summary>
        public static string ObterEAN13(string prefixo, string grupo, string codigo)
        {
            return ComDigito(prefixo + grupo + codigo);
        }

        /// <summary>
        /// GS1 check digit: from the right, digits are weighted 3, 1, 3, …; the digit makes the
        /// sum a multiple of 10.
        /// </summary>
        private static string ComDigito(string numero)
        {
            var soma = numero.Reverse().Select((c, i) => (c - '0') * (i % 2 == 0 ? 3 : 1)).Sum();
            return numero + ((10 - soma % 10) % 10);
        }
    }
}
