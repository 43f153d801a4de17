/*
 * Formats a decimal with the invariant culture, so a point separates decimals, and strips dots,
 * hyphens, slashes, parentheses and whitespace from text, null giving empty.
 */
using System.Globalization;
using System.Text.RegularExpressions;

namespace RalsaLia.Common.ValueObjects
{
    public static class Texto
    {
        public static string TrocaVirgulaPorPonto(this decimal valor)
        {
            return valor.ToString(CultureInfo.InvariantCulture);
        }

        public static string RemoveMascaras(string texto)
        {
            return texto == null ? string.Empty : Regex.Replace(texto, @"[.\-/()\s]", string.Empty);
        }
    }
}
