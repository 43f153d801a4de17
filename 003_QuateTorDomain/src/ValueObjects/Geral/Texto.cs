using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace QuateTor.Domain.ValueObjects.Geral
{
    /// <summary>
    /// Text helpers for documents, fixed-width files and SQL literals.
    /// </summary>
    public static class Texto
    {
        /// <summary>
        /// Removes the punctuation of CPF, CNPJ, CEP and phone masks: "123.456.789-09" gives
        /// "12345678909".
        /// </summary>
        public static string RemoveMascaras(this string texto)
        {
            return texto == null ? string.Empty : Regex.Replace(texto, @"[.\-/()\s]", string.Empty);
        }

        /// <summary>
        /// Replaces accented letters by their plain forms ("Ação" gives "Acao") and drops other
        /// marks.
        /// </summary>
        public static string TrocaCaracteresEspeciais(this string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return texto ?? string.Empty;

            var decomposto = texto.Normalize(NormalizationForm.FormD);
            var semAcento = new string(decomposto.Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray());
            return semAcento.Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// As TrocaCaracteresEspeciais, and keeps only letters, digits, spaces and the characters
        /// of e-mail addresses and numbers (@ . , - _).
        /// </summary>
        public static string TrocaCaracteresEspeciaisCompleto(string texto)
        {
            return Regex.Replace(TrocaCaracteresEspeciais(texto), @"[^A-Za-z0-9 @.,\-_]", string.Empty);
        }

        /// <summary>
        /// True when the text holds anything other than letters and digits, such as the
        /// punctuation of a mask.
        /// </summary>
        public static bool VerificarSeExisteCaracteresEspeciais(string texto)
        {
            return !string.IsNullOrEmpty(texto) && texto.Any(c => !char.IsLetterOrDigit(c));
        }

        /// <summary>
        /// The value with a point as decimal separator, as SQL literals need: 1234,56 gives
        /// "1234.56".
        /// </summary>
        public static string TrocaVirgulaPorPonto(this decimal valor)
        {
            return valor.ToString(CultureInfo.InvariantCulture);
        }
    }
}
