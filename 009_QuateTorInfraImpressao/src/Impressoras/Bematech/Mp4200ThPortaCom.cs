/*
 * Drives a Bematech-family receipt printer through the static MP2032 wrapper to implement
 * IImpressora. The constructor must run first: it opens the port named by the enum, picks a model
 * code from the model string, throws if that selection fails, and then sets paper width to 80 and
 * the print quality. Each print method sends a three-character escape sequence before its MP2032
 * print call. Each status check compares one Le_Status reading against a fixed code.
 */
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces;
using System;
using System.Text;

namespace QuateTor.Infra.Impressao.Impressoras.Bematech
{
    public class Mp4200ThPortaCom : IImpressora
    {
        public Mp4200ThPortaCom(EnumInterfaceDeComunicacao porta, string modelo)
        {
            MP2032.IniciaPorta(porta.ToString());

            int Retorno = -1;

            // Several model strings share a code. A string not listed here, including one with
            // different spacing or case, leaves Retorno at -1, so the check below throws.
            switch (modelo)
            {
                case "MP 20 CI":
                    Retorno = MP2032.ConfiguraModeloImpressora(1);
                    break;
                case "MP 20 MI":
                    Retorno = MP2032.ConfiguraModeloImpressora(1);
                    break;
                case "MP 20 TH":
                    Retorno = MP2032.ConfiguraModeloImpressora(0);
                    break;
                case "MP 2000 CI":
                    Retorno = MP2032.ConfiguraModeloImpressora(0);
                    break;
                case "MP 2000 TH":
                    Retorno = MP2032.ConfiguraModeloImpressora(0);
                    break;
                case "MP 2100 TH":
                    Retorno = MP2032.ConfiguraModeloImpressora(0);
                    break;
                case "MP 2500 TH":
                    Retorno = MP2032.ConfiguraModeloImpressora(8);
                    break;
                case "MP 4000 TH":
                    Retorno = MP2032.ConfiguraModeloImpressora(5);
                    break;
                case "MP 4200 TH":
                    Retorno = MP2032.ConfiguraModeloImpressora(7);
                    break;
                default:
                    break;
            }


            // A result of zero or below counts as failure.
            if (Retorno <= 0)
                throw new Exception("Não foi possível conectar com a impressora!!!");

            MP2032.AjustaLarguraPapel(80);
            MP2032.SelecionaQualidadeImpressao(0);
        }

        public int ImprimirTexto(StringBuilder sb)
        {
            // This sequence ends in a zero character, while the QR and barcode methods send it
            // ending in 1. So each print call sets this value itself rather than relying on the
            // previous call.
            MP2032.ComandoTX("\u001Ba\0", 3);
            return MP2032.FormataTX(sb.ToString(), 1, 0, 0, 0, 0);
        }

        public int ImprimirQrCode(string qrCode)
        {
            MP2032.ComandoTX( ( (char)27 + "a" + (char)1 ), 3);
            return MP2032.ImprimeCodigoQRCODE(1, 5, 0, 15, 1, qrCode);
        }

        public int ImprimirBarCode128(string barCode128)
        {
            MP2032.ConfiguraCodigoBarras(50, 0, 0, 1, 10);
            MP2032.ComandoTX("\u001Ba\u0001", 3);
            return MP2032.ImprimeCodigoBarrasCODE128(barCode128);
        }

        public bool LocalizarImpressora()
        {
            // True only when the status reading is exactly 24; any other value gives false.
            return MP2032.Le_Status() == 24;
        }

        public int CortarPapelParcial(int numeroDeLinhas = 5)
        {
            return MP2032.AcionaGuilhotina(0);
        }

        public int CortarPapelTotal(int numeroDeLinhas = 5)
        {
            return MP2032.AcionaGuilhotina(1);
        }

        public bool VerificarImpressoraAcabandoPapel()
        {
            return MP2032.Le_Status() == 5;
        }

        public bool VerificarImpressoraSemPapel()
        {
            return MP2032.Le_Status() == 32;
        }

        public int AbrirGaveta()
        {
            // The characters 27, 118 and 140 make a string of length 3, and that length is passed
            // to ComandoTX as the count.
            Char escp = Convert.ToChar(27);
            Char valor = Convert.ToChar(118);
            Char tempo = Convert.ToChar(140);

            string st = escp.ToString() + valor.ToString() + tempo.ToString();
            return MP2032.ComandoTX(st, st.Length);
        }
    }
}
