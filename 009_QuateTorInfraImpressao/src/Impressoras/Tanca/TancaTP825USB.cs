/*
 * Drives a named Windows printer through one shared EscPos helper, and every helper call receives
 * the printer name. Text printing selects font B first, and barcodes set height, width and
 * human-readable text options before the print call. Both cut methods pause half a second, feed
 * the requested lines and then cut. Paper checks always report paper present, locating the printer
 * throws NotSupportedException, and most methods return 0 whatever the helper does.
 */
using System;
using System.Threading;
using QuateTor.Infra.Impressao.Impressoras.Elgin;
using System.Text;
using QuateTor.Domain.Interfaces;

namespace QuateTor.Infra.Impressao.Impressoras.Tanca
{
    /// <summary>
    /// Impreossora termica Tanca Tp 825 Usb/Xp Impressora Térmica Não Fiscal 48mm (Windows)
    /// </summary>
    public class TancaTP825USB : IImpressora
    {
        /// <summary>
        /// Printer name given to the constructor; every EscPos call in this class targets it.
        /// </summary>
        private string _nomeImpressora;
        private EscPos esc = new EscPos();

        public TancaTP825USB(string nomeImpressora)
        {
            _nomeImpressora = nomeImpressora;
        }

        public int ImprimirTexto(StringBuilder sb)
        {
            esc.CharFontBText(_nomeImpressora);
            esc.ImprimeTexto(_nomeImpressora, sb.ToString());
            return 0;
        }

        public int ImprimirBarCode128(string barCode128)
        {
            esc.barcode_height(_nomeImpressora, 50);
            esc.CodigoBarrasTamanho(_nomeImpressora, 2);
            esc.BarcodeHRI_chars(_nomeImpressora, 1);
            esc.BarcodeHRIPostion(_nomeImpressora, 0);
            esc.ImprimirCodigoBarrasB(_nomeImpressora, barCode128, 72);
            esc.AvancoLinha(_nomeImpressora, 0);
            return 0;
        }

        public int ImprimirQrCode(string qrCode)
        {
            esc.ImprimirQrCode(qrCode, _nomeImpressora);
            return 0;
        }

        /// <summary>
        /// Partial and total cut run the same sequence; with the default of 5, AvancoLinha receives
        /// 5 before CortarPapel is called.
        /// </summary>
        public int CortarPapelParcial(int numeroDeLinhasAvancar = 5)
        {
            Thread.Sleep(500);
            esc.AvancoLinha(_nomeImpressora, numeroDeLinhasAvancar);
            esc.CortarPapel(_nomeImpressora);
            return 0;
        }

        public bool LocalizarImpressora()
        {
            throw new NotSupportedException();
        }

        public int CortarPapelTotal(int numeroDeLinhasAvancar = 5)
        {
            Thread.Sleep(500);
            esc.AvancoLinha(_nomeImpressora, numeroDeLinhasAvancar);
            esc.CortarPapel(_nomeImpressora);
            return 0;
        }

        public bool VerificarImpressoraAcabandoPapel()
        {
            return false;
        }

        public bool VerificarImpressoraSemPapel()
        {
            return false;
        }

        public bool VerificarExitePapel()
        {
            return true;
        }

        public int AbrirGaveta()
        {
            // Returns 1 when DrawerKick reports true and 0 when it reports false.
            if (!esc.DrawerKick(_nomeImpressora))
                return 0;
            else
                return 1;
        }
    }
}
