/*
 * Prints through an EscPos helper, passing the stored printer name on every call, so no connection
 * is opened or held and nothing needs disposing. Barcode printing sets height, width, the HRI
 * options and position before the print call, so they apply to that barcode. Both cut methods wait
 * 500 ms, feed lines and then cut.
 */
using QuateTor.Domain.Interfaces;
using System;
using System.Text;

namespace QuateTor.Infra.Impressao.Impressoras.Elgin
{
    public class ElginI9USB: IImpressora
    {
        private String _nomeImpressora;
        /// <summary>
        /// One helper per instance, used by every method.
        /// </summary>
        private EscPos esc = new EscPos();

        public ElginI9USB(String nomeImpressora)
        {
            _nomeImpressora = nomeImpressora;
        }

        public int ImprimirTexto(StringBuilder sb)
        {
            esc.CharFontBText(_nomeImpressora);
            esc.ImprimeTexto(_nomeImpressora, sb.ToString());        
            return 0;
        }


        public int ImprimirBarCode128(String barCode128)
        {
            // These settings are sent before ImprimirCodigoBarrasB so that they take effect on the
            // barcode printed next.
            esc.barcode_height(_nomeImpressora, 50);
            esc.CodigoBarrasTamanho(_nomeImpressora, 2);
            esc.BarcodeHRI_chars(_nomeImpressora, 1);
            esc.BarcodeHRIPostion(_nomeImpressora, 0);
            esc.ImprimirCodigoBarrasB(_nomeImpressora, barCode128, 73);
            esc.AvancoLinha(_nomeImpressora, 0);
            return 0;
        }

        public int ImprimirQrCode(String qrCode)
        {
            esc.ImprimirQrCode(qrCode, _nomeImpressora);
            return 0;
        }

        public int CortarPapelParcial(int numeroDeLinhasAvancar = 5)
        {            
            // Blocks the calling thread for 500 ms before the feed and cut.
            System.Threading.Thread.Sleep(500);
            // Feeds numeroDeLinhasAvancar lines (5 by default) before the cut.
            esc.AvancoLinha(_nomeImpressora, numeroDeLinhasAvancar);
            esc.CortarPapel(_nomeImpressora);
            return 0;
        }

        public bool LocalizarImpressora()
        {
            throw new NotImplementedException();
        }

        public int CortarPapelTotal(int numeroDeLinhasAvancar = 5)
        {
            // Same sequence as CortarPapelParcial, ending in the same CortarPapel call.
            System.Threading.Thread.Sleep(500);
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
            // Returns 1 when DrawerKick reports true and 0 otherwise.
            if (!esc.DrawerKick(_nomeImpressora))
                return 0;

            return 1;
        }
    }
}
