/*
 * P/Invoke declarations for InterfaceEpsonNF.dll. Eight functions share names and signatures with
 * the MP2032 class, so driver code written against one reads the same against the other;
 * AcionaGaveta has no counterpart there, and the model, paper width and quality setters of MP2032
 * have none here.
 */
using System.Runtime.InteropServices;

namespace QuateTor.Infra.Impressao.Impressoras.Epson
{
    /// <summary>
    /// The functions of the Epson printer library (InterfaceEpsonNF.dll) that the TM-T20 driver
    /// calls.
    /// </summary>
    public static class InterfaceEpson
    {
        private const string Biblioteca = "InterfaceEpsonNF.dll";

        [DllImport(Biblioteca)] public static extern int IniciaPorta(string porta);
        [DllImport(Biblioteca)] public static extern int ConfiguraCodigoBarras(int altura, int largura, int posicaoCaracteres, int fonte, int margem);
        [DllImport(Biblioteca)] public static extern int ComandoTX(string comando, int tamanho);
        [DllImport(Biblioteca)] public static extern int ImprimeCodigoBarrasCODE128(string codigo);
        [DllImport(Biblioteca)] public static extern int ImprimeCodigoQRCODE(int correcaoErro, int tamanhoModulo, int tipoCodificacao, int versao, int mascara, string codigo);
        [DllImport(Biblioteca)] public static extern int FormataTX(string texto, int tipoLetra, int italico, int sublinhado, int expandido, int enfatizado);
        [DllImport(Biblioteca)] public static extern int Le_Status();
        [DllImport(Biblioteca)] public static extern int AcionaGuilhotina(int modo);
        /// <summary>
        /// Takes no arguments; its int return is the library's status like the others.
        /// </summary>
        [DllImport(Biblioteca)] public static extern int AcionaGaveta();
    }
}
