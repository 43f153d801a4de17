/*
 * Prints through the Windows spooler without a driver rendering step: SendBytesToPrinter opens the
 * printer by name, starts a RAW document and one page, writes the whole array in a single
 * WritePrinter call, ends page and document, and closes the handle in finally. SendStringToPrinter
 * only encodes text and delegates.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace QuateTor.Infra.Impressao.Impressoras.Elgin
{
    /// <summary>
    /// Sends raw bytes (ESC/POS commands and text) to a printer through the Windows spooler.
    /// </summary>
    public static class RawPrinterHelper
    {
        /// <summary>
        /// Mirrors DOC_INFO_1 field for field; sequential layout and LPStr make the marshaller pass
        /// ANSI string pointers in this order. A null ArquivoSaida sends output to the printer
        /// rather than to a file.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class DocInfo
        {
            [MarshalAs(UnmanagedType.LPStr)] public string NomeDocumento;
            [MarshalAs(UnmanagedType.LPStr)] public string ArquivoSaida;
            [MarshalAs(UnmanagedType.LPStr)] public string TipoDados;
        }

        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern bool OpenPrinter(string nomeImpressora, out IntPtr impressora, IntPtr padrao);

        [DllImport("winspool.drv", EntryPoint = "ClosePrinter", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr impressora);

        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern bool StartDocPrinter(IntPtr impressora, int nivel, [In] DocInfo documento);

        [DllImport("winspool.drv", EntryPoint = "EndDocPrinter", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr impressora);

        [DllImport("winspool.drv", EntryPoint = "StartPagePrinter", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr impressora);

        [DllImport("winspool.drv", EntryPoint = "EndPagePrinter", SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr impressora);

        [DllImport("winspool.drv", EntryPoint = "WritePrinter", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr impressora, byte[] dados, int quantidade, out int escritos);

        /// <summary>
        /// One document of one page holding the bytes as they are; true when all were written.
        /// </summary>
        public static bool SendBytesToPrinter(string nomeImpressora, byte[] dados)
        {
            IntPtr impressora;
            var escritos = 0;
            // Returns before the try, so ClosePrinter never runs on a handle that was not opened.
            if (!OpenPrinter(nomeImpressora, out impressora, IntPtr.Zero))
                return false;

            try
            {
                // Level 1 tells the spooler the structure is DOC_INFO_1; datatype "RAW" makes it
                // pass the bytes unchanged, so printer commands reach the device.
                if (StartDocPrinter(impressora, 1, new DocInfo { NomeDocumento = "QuateTor PDV", TipoDados = "RAW" }))
                {
                    if (StartPagePrinter(impressora))
                    {
                        WritePrinter(impressora, dados, dados.Length, out escritos);
                        EndPagePrinter(impressora);
                    }
                    EndDocPrinter(impressora);
                }
            }
            finally
            {
                ClosePrinter(impressora);
            }

            // Only the byte count decides the result: if a start call fails, escritos stays 0 and
            // the method returns false, except for an empty array, where 0 equals 0 and it returns
            // true.
            return escritos == dados.Length;
        }

        /// <summary>
        /// The text in the printer's code page (Windows-1252).
        /// </summary>
        public static bool SendStringToPrinter(string nomeImpressora, string texto)
        {
            return SendBytesToPrinter(nomeImpressora, Encoding.GetEncoding(1252).GetBytes(texto));
        }
    }
}
