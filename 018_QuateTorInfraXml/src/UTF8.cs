using System.Text;

namespace QuateTor.Infra.Xml
{
    /// <summary>
    /// Moves text between .NET strings and the one-byte-per-character strings that cross the
    /// native SAT library and raw web replies.
    /// </summary>
    public static class UTF8
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        /// <summary>
        /// The UTF-8 bytes of the text, one character per byte, as a native call that expects
        /// UTF-8 receives them.
        /// </summary>
        public static string ConverterToUTF8(string texto)
        {
            return texto == null ? null : Latin1.GetString(Encoding.UTF8.GetBytes(texto));
        }

        /// <summary>
        /// Text whose characters are UTF-8 bytes read one per character, decoded back: "AÃ§Ã£o"
        /// gives "Ação". Text that is not such a byte string comes back unchanged.
        /// </summary>
        public static string ConverterToUTF8Net(string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return texto;

            foreach (var c in texto)
                if (c > 255)
                    return texto;

            var decodificado = Encoding.UTF8.GetString(Latin1.GetBytes(texto));
            return decodificado.IndexOf('\uFFFD') >= 0 ? texto : decodificado;
        }
    }
}
