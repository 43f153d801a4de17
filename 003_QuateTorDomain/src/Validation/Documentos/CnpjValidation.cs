namespace QuateTor.Domain.Validation.Documentos
{
    /// <summary>
    /// Checks a CNPJ by its two check digits.
    /// </summary>
    public class CnpjValidation
    {
        private static readonly int[] Pesos = { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

        /// <summary>
        /// Dots, slashes and hyphens are removed first; anything but 14 digits, or 14 equal
        /// digits, fails.
        /// </summary>
        public static bool ValidarCnpj(string cnpj)
        {
            if (string.IsNullOrEmpty(cnpj))
                return false;

            cnpj = cnpj.Replace(".", "").Replace("/", "").Replace("-", "");

            if (cnpj.Length != QuantidadeDigitos || !long.TryParse(cnpj, out _) || cnpj.Trim(cnpj[0]).Length == 0)
                return false;

            return cnpj[12] - '0' == Digito(cnpj, 12) && cnpj[13] - '0' == Digito(cnpj, 13);
        }

        /// <summary>
        /// Check digit over the first <paramref name="quantidade"/> digits: weights end in 2 and
        /// run back from 9; a remainder under 2 gives 0, otherwise 11 minus it.
        /// </summary>
        private static int Digito(string cnpj, int quantidade)
        {
            var soma = 0;
            for (var i = 0; i < quantidade; i++)
                soma += (cnpj[i] - '0') * Pesos[i + 13 - quantidade];

            var resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }

        public static int QuantidadeDigitos => 14;
    }
}
