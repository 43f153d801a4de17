using System.Globalization;
using System.Security;

namespace QuateTor.Infra.Xml.XmlSat
{
    /// <summary>
    /// Writes one XML element of the CF-e.
    /// </summary>
    public static class TextoTagXml
    {
        /// <summary>
        /// "&lt;tag&gt;valor&lt;/tag&gt;", the value escaped for XML; a null value gives an empty element.
        /// </summary>
        public static string GerarTag(string tag, string valor)
        {
            return string.Format("<{0}>{1}</{0}>", tag, SecurityElement.Escape(valor ?? string.Empty));
        }

        /// <summary>
        /// A number with a point and the given decimals, as the layout asks: 1.5 with 2 gives
        /// "1.50".
        /// </summary>
        public static string GerarTag(string tag, decimal valor, int casasDecimais)
        {
            return GerarTag(tag, valor.ToString("F" + casasDecimais, CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// Reads back a file written for the SAT.
    /// </summary>
    public static class LerArquivoXml
    {
        public static string Ler(string caminhoNomeArquivo)
        {
            return System.IO.File.ReadAllText(caminhoNomeArquivo, System.Text.Encoding.UTF8);
        }
    }

    /// <summary>
    /// The folder where the CF-e files of a kind are kept: base\Venda|Cancelamento\yyyy\MM,
    /// created when missing.
    /// </summary>
    public static class EstruturaCaminhoXml
    {
        public static string ObterEstrutura(string caminhoBase, QuateTor.Domain.Enums.EnumTipoCfe tipoCfe)
        {
            var hoje = System.DateTime.Now;
            var caminho = System.IO.Path.Combine(caminhoBase ?? string.Empty, tipoCfe.ToString(), hoje.ToString("yyyy"), hoje.ToString("MM"));
            System.IO.Directory.CreateDirectory(caminho);
            return caminho;
        }
    }
}
