/*
 * P/Invoke declarations for the MP2032.dll printer library; each function returns an int status.
 * Without a CharSet, C# marshals strings as ANSI, and the DLL is loaded on the first call, so a
 * missing file shows up as DllNotFoundException there, not at startup.
 */
using System.Runtime.InteropServices;

namespace QuateTor.Infra.Impressao.Impressoras.Bematech
{
    /// <summary>
    /// The functions of the Bematech printer library (MP2032.dll) that the MP-4200 TH driver calls.
    /// </summary>
    public static class MP2032
    {
        private const string Biblioteca = "MP2032.dll";

        [DllImport(Biblioteca)] public static extern int IniciaPorta(string porta);
        [DllImport(Biblioteca)] public static extern int ConfiguraModeloImpressora(int modelo);
        [DllImport(Biblioteca)] public static extern int AjustaLarguraPapel(int largura);
        [DllImport(Biblioteca)] public static extern int SelecionaQualidadeImpressao(int qualidade);
        /// <summary>
        /// The length is passed separately from the text; string.Length counts UTF-16 characters,
        /// which equals the ANSI byte count only for single-byte code pages.
        /// </summary>
        [DllImport(Biblioteca)] public static extern int ComandoTX(string comando, int tamanho);
        [DllImport(Biblioteca)] public static extern int FormataTX(string texto, int tipoLetra, int italico, int sublinhado, int expandido, int enfatizado);
        [DllImport(Biblioteca)] public static extern int ImprimeCodigoQRCODE(int correcaoErro, int tamanhoModulo, int tipoCodificacao, int versao, int mascara, string codigo);
        [DllImport(Biblioteca)] public static extern int ConfiguraCodigoBarras(int altura, int largura, int posicaoCaracteres, int fonte, int margem);
        [DllImport(Biblioteca)] public static extern int ImprimeCodigoBarrasCODE128(string codigo);
        [DllImport(Biblioteca)] public static extern int Le_Status();
        [DllImport(Biblioteca)] public static extern int AcionaGuilhotina(int modo);
    }
}
