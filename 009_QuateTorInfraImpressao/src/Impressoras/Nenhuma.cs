using System.Text;
using QuateTor.Domain.Interfaces;

namespace QuateTor.Infra.Impressao.Impressoras
{
    /// <summary>
    /// Classe que serve pra uso de sistemas que não possuem impressora e são apenas para abertura e fechamento de caixa no caso do SAT,
    /// sistemas de tele entrega e etc....
    /// </summary>
    public class Nenhuma : IImpressora
    {
        /// <summary>
        /// Every operation does nothing and returns 0, so callers proceed as if each step
        /// succeeded.
        /// </summary>
        public int AbrirGaveta()
        {
            return 0;
        }

        public int CortarPapelParcial(int numeroDeLinhasAvancar = 5)
        {
            return 0;
        }

        public int CortarPapelTotal(int numeroDeLinhasAvancar = 5)
        {
            return 0;
        }

        public int ImprimirBarCode128(string barCode128)
        {
            return 0;
        }

        public int ImprimirQrCode(string qrCode)
        {
            return 0;
        }

        public int ImprimirTexto(StringBuilder sb)
        {
            return 0;
        }

        /// <summary>
        /// Reports the printer as found, and the paper checks below report no shortage, so no
        /// warning is ever raised.
        /// </summary>
        public bool LocalizarImpressora()
        {
            return true;
        }

        public bool VerificarImpressoraAcabandoPapel()
        {
            return false;
        }

        public bool VerificarImpressoraSemPapel()
        {
            return false;
        }
    }
}
