/*
 * Drives a Daruma DR700 printer through the static Declaracoes wrapper to implement IImpressora,
 * sending most commands as tagged text through iImprimirTexto_DUAL_DarumaFramework. The
 * constructor registers the port and throws when that call returns 0. Every method stores its
 * result in the static Declaracoes.iRetorno, so that value is shared by all instances and holds
 * only the latest call's result.
 */
using System;
using System.Text;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces;

namespace QuateTor.Infra.Impressao.Impressoras.Daruma
{
    public class DR700 : IImpressora
    {
        public DR700(string porta)
        {
            Declaracoes.iRetorno = Declaracoes.regPortaComunicacao_DUAL_DarumaFramework(porta);
            if (Declaracoes.iRetorno == 0)
            {
                throw new Exception("Erro ao abrir a porta de comunicação.");
            }
        }

        public int ImprimirTexto(StringBuilder sb)
        {
            // The speed is registered again before every text print, not in the constructor. Text
            // is wrapped in <c> tags, while QR and barcode content uses <ce>.
            Declaracoes.regVelocidade_DUAL_DarumaFramework("115200");
            Declaracoes.iRetorno = Declaracoes.iImprimirTexto_DUAL_DarumaFramework(String.Format("<c>{0}</c>", sb.ToString()), 0);
            return Declaracoes.iRetorno;
        }

        public int ImprimirQrCode(string qrCode)
        {
            Declaracoes.iRetorno = Declaracoes.iImprimirTexto_DUAL_DarumaFramework(String.Format("<ce><qrcode>{0}</qrcode></ce>", qrCode), 0);
            return Declaracoes.iRetorno;
        }

        public int ImprimirBarCode128(string barCode128)
        {
            Declaracoes.iRetorno = Declaracoes.iImprimirTexto_DUAL_DarumaFramework(string.Format("<ce><code128>{0}</code128></ce>", barCode128), 0);
            return Declaracoes.iRetorno;
        }

        /// <summary>
        /// Returns true without any call to the printer.
        /// </summary>
        public bool LocalizarImpressora()
        {
            return true;
        }

        public int CortarPapelParcial(int numeroDeLinhasAvancar = 3)
        {
            // The cut setting is sent first, then the line advance. The first result is
            // overwritten, so only the advance call's result is returned. With the default of 3,
            // the second string is <sl>3</sl>.
            Declaracoes.iRetorno = Declaracoes.iImprimirTexto_DUAL_DarumaFramework("<confgui>P</confgui>", 0);
            Declaracoes.iRetorno = Declaracoes.iImprimirTexto_DUAL_DarumaFramework(String.Format("<sl>{0}</sl>", numeroDeLinhasAvancar), 0);
            return Declaracoes.iRetorno;
        }

        public int CortarPapelTotal(int numeroDeLinhasAvancar = 5)
        {
            Declaracoes.iRetorno = Declaracoes.iImprimirTexto_DUAL_DarumaFramework("<confgui>T</confgui>", 0);
            Declaracoes.iRetorno = Declaracoes.iImprimirTexto_DUAL_DarumaFramework(string.Format("<sl>{0}</sl>", numeroDeLinhasAvancar), 0);
            return Declaracoes.iRetorno;
        }

        /// <summary>
        /// Both paper checks return false without querying the printer.
        /// </summary>
        public bool VerificarImpressoraAcabandoPapel()
        {
            return false;
        }

        public bool VerificarImpressoraSemPapel()
        {
            return false;
        }

        public int AbrirGaveta()
        {
            Declaracoes.iRetorno = Declaracoes.iImprimirTexto_DUAL_DarumaFramework("<g></g>", 0);
            return Declaracoes.iRetorno;
        }
    }
}
