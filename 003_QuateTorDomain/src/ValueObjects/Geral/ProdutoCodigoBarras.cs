/*
 * Builds EAN barcodes from a fixed prefix "12", a left-zero-padded group id and a product code
 * trimmed and padded to a fixed width.
 */
namespace QuateTor.Domain.ValueObjects.Geral
{
    public class ProdutoCodigoBarras
    {
        public static string ObterCodigoBarrasEan8(string produtoGrupoId, string produtoCodigo)
        {
            if (string.IsNullOrWhiteSpace(produtoCodigo))
            {
                return "";
            }

            // Group "5" and code "42" become "05" and "042". PadLeft never shortens, so a longer
            // group id passes through whole.
            return EAN.ObterEAN8("12", produtoGrupoId.PadLeft(2, '0'), (produtoCodigo.Length > 3 ? produtoCodigo.Substring(0, 3) : produtoCodigo).PadLeft(3, '0'));
        }

        public static string ObterCodigoBarrasEan13(string produtoGrupoId, string produtoCodigo)
        {
            if (string.IsNullOrWhiteSpace(produtoCodigo))
            {
                return "";
            }

            // Same as EAN-8 but with 5-digit group and code fields. Code "1234567" is cut to
            // "12345".
            return EAN.ObterEAN13("12", produtoGrupoId.PadLeft(5, '0'), (produtoCodigo.Length > 5 ? produtoCodigo.Substring(0, 5) : produtoCodigo).PadLeft(5, '0'));
        }
    }
}
