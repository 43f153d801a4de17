using QuateTor.Domain.Interfaces;
using System;
using System.Text;
using System.IO.Ports;

namespace QuateTor.Infra.Impressao.Impressoras.Epson
{
    /// <summary>
    /// Implementação de classe especifica para a impressora Epson T20
    /// </summary>
    public class T20: IImpressora
    {
        /// <summary>
        /// Holds the result of the most recent driver call; each status check overwrites it.
        /// </summary>
        private int iRetorno;

        public T20(string porta)
        {
            iRetorno = InterfaceEpson.IniciaPorta(porta);

            // The driver reports a failed port open as 0, so no instance exists without an open
            // port.
            if (iRetorno == 0)
                throw new Exception("Erro ao abrir a porta de comunicação.");
        }

        public int ImprimirBarCode128(string barCode128)
        {
            InterfaceEpson.ConfiguraCodigoBarras(50, 1, 0, 1, 10);

            // ESC/POS justification command, three bytes long; it stays in effect until changed,
            // so text printing sets it back.
            InterfaceEpson.ComandoTX("\x1B\x61\x01", 3);

            return iRetorno = InterfaceEpson.ImprimeCodigoBarrasCODE128(barCode128);
        }

        public int ImprimirQrCode(string qrCode)
        {
            InterfaceEpson.ComandoTX("\x1B\x61\x01", 3);            
            return iRetorno = InterfaceEpson.ImprimeCodigoQRCODE(1, 4, 0, 10, 1, qrCode);
        }

        public int ImprimirTexto(StringBuilder sb)
        {
            // Resets justification to left, since the barcode and QR methods leave the printer
            // centered.
            InterfaceEpson.ComandoTX("\x1B\x61\x00", 3);
            return InterfaceEpson.FormataTX(sb.ToString(), 1, 0, 0, 0, 0);
        }

        public bool LocalizarImpressora()
        {
            //Verifica status de retorno na porta da impressora, em caso de sucesso
            //o a impressora retorna 24-Impressora Ligada.
            iRetorno = InterfaceEpson.Le_Status();
            // Only an exact status of 24 counts as online; any other value, including combined
            // flags, returns false.
            if (iRetorno == 24)
                return true;
            return false;
        }

        public bool VerificarImpressoraAcabandoPapel()
        {
            //Verifica status de retorno da impressora.E em caso de sucesso
            //Será retornado o valor 5-impressora está acabando o papel.
            iRetorno = InterfaceEpson.Le_Status();
            // Each check reads the status again; only exactly 5 means low paper.
            if (iRetorno == 5)
                return true;
            return false;
        }

        public bool VerificarImpressoraSemPapel()
        {
            //Verifica status de retorno da impressora. E em caso de sucesso
            //Será retornado o valor 32-impressora sem papel.
            iRetorno = InterfaceEpson.Le_Status();
            if (iRetorno == 32)
                return true;
            return false;
        }

        public int CortarPapelParcial(int numeroDeLinhasAvancar = 5)
        {
            //Aciona guilhotina
            iRetorno = InterfaceEpson.AcionaGuilhotina(0);
            return iRetorno;
        }

        /// <summary>
        /// The guillotine argument is 1 here and 0 in the partial cut.
        /// </summary>
        public int CortarPapelTotal(int numeroDeLinhasAvancar = 5)
        {
            //Aciona guilhotina
            iRetorno = InterfaceEpson.AcionaGuilhotina(1);
            return iRetorno;
        }

        public int AbrirGaveta()
        {
            return InterfaceEpson.AcionaGaveta();
        }
    }
}
