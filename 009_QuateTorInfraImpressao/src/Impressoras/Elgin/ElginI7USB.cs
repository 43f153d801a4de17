/*
 * Drives a printer through native HprtPrinter calls on a handle that the constructor creates and
 * opens, that every method uses and that Dispose releases. The constructor must succeed before any
 * other call. Dispose closes the port before it destroys the handle. If opening the port fails,
 * the constructor destroys the handle itself and throws, so no object is left for the caller to
 * dispose.
 */
using QuateTor.Domain.Entities.Impressoras;
using QuateTor.Domain.Interfaces;
using System;
using System.Text;

namespace QuateTor.Infra.Impressao.Impressoras.Elgin
{
    public class ElginI7USB: IImpressora, IDisposable
    {
        /// <summary>
        /// Holds the status code of the last constructor step; any nonzero value is treated as
        /// failure.
        /// </summary>
        int retorno;
        /// <summary>
        /// Native handle, filled by PrtPrinterCreatorW through ref and shared by all methods until
        /// Dispose.
        /// </summary>
        IntPtr printer;

        public ElginI7USB(Domain.Entities.Impressoras.Impressora impressora)
        {
            printer = IntPtr.Zero;

            retorno = HprtPrinter.PrtPrinterCreatorW(ref printer, impressora.ModeloImpressora);

            if (retorno != 0)
                throw new Exception("Erro: " + retorno);

            retorno = HprtPrinter.PrtPortOpenW(printer, impressora.Comunicacao.ToString());

            if (retorno != 0)
            {
                // The caller never receives an object here, so this is the only chance to release
                // the created handle.
                HprtPrinter.PrtPrinterDestroy(printer);
                throw new Exception("Erro: " + retorno);
            }
        }

        public int ImprimirTexto(StringBuilder sb)
        {
            // Reinitialises before setting the character set and font, so settings left by earlier
            // calls do not affect this text.
            HprtPrinter.PrtPrinterInitialize(printer);
            HprtPrinter.PrtSetCharacterSet(printer, 1252);
            HprtPrinter.PrtSetTextFont(printer, 1);
            HprtPrinter.PrtPrintTextW(printer, sb.ToString(), 0, 16, 0);
            // Returns 0 whatever the native calls report.
            return 0;
        }

        public int ImprimirBarCode128(string barCode128)
        {
            HprtPrinter.PrtPrinterInitialize(printer);
            HprtPrinter.PrtPrintBarCodeW(printer, 73, barCode128, 1, 60, 1, 2);
            // Reinitialises after the barcode and then feeds one line.
            HprtPrinter.PrtPrinterInitialize(printer);
            HprtPrinter.PrtFeedLine(printer, 1);
            return 0;
        }

        public int ImprimirQrCode(string qrCode)
        {
            HprtPrinter.PrtPrintSymbolW(printer, 103, qrCode, 48, 4, 0, 1);
            return 0;
        }

        public int CortarPapelParcial(int numeroDeLinhasAvancar = 5)
        {
            HprtPrinter.PrtCutPaper(printer, 1, 255);
            return 0;
        }

        public bool LocalizarImpressora()
        {
            throw new NotImplementedException();
        }

        public int CortarPapelTotal(int numeroDeLinhasAvancar = 5)
        {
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
            return 0;
        }

        public void Dispose()
        {
            // Reverses the constructor's order: the port is closed first, then the handle is
            // destroyed.
            HprtPrinter.PrtPortClose(printer);
            HprtPrinter.PrtPrinterDestroy(printer);
        }
    }    
}
