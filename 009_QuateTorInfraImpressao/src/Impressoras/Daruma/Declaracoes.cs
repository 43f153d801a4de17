using System.Runtime.InteropServices;

namespace QuateTor.Infra.Impressao.Impressoras.Daruma
{
    /// <summary>
    /// The functions of the Daruma printer library (DarumaFrameWork.dll) that the DR-700 driver
    /// calls, and the last value one of them returned.
    /// </summary>
    public static class Declaracoes
    {
        private const string Biblioteca = "DarumaFrameWork.dll";

        public static int iRetorno;

        [DllImport(Biblioteca)] public static extern int regPortaComunicacao_DUAL_DarumaFramework(string porta);
        [DllImport(Biblioteca)] public static extern int regVelocidade_DUAL_DarumaFramework(string velocidade);
        [DllImport(Biblioteca)] public static extern int iImprimirTexto_DUAL_DarumaFramework(string texto, int tamanho);
    }
}
