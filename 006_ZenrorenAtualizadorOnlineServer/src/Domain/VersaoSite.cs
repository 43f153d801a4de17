using System;

namespace Zenroren.AtualizadorOnline.Server.Domain
{
    /// <summary>
    /// Guarda as informações do arquivo de atualização do site,
    /// em que o nome do arquivo traz a versão e a data da atualização.
    /// </summary>
    public class VersaoSite
    {
        public VersaoSite(string nomeArquivo)
        {
            // Stored before the empty check, so NomeArquivo keeps the input even when no version
            // is read.
            NomeArquivo = nomeArquivo;
            if (string.IsNullOrEmpty(NomeArquivo))
            {
                // On null or empty input VersaoTexto stays null and VersaoNumerica stays 0.
                return;
            }
            PreencherVersoes();
        }

        /// <summary>
        /// Nome do arquivo de onde a versão é retirada
        /// </summary>
        public string NomeArquivo { get; private set; }
        
        /// <summary>
        /// Versão e data em formato Long
        /// </summary>
        public Int64 VersaoNumerica { get; private set; }
        
        /// <summary>
        /// Versão com o Texto da versão retirado do arquivo
        /// </summary>
        public string VersaoTexto { get; private set; }

        private void PreencherVersoes()
        {
            // Takes the 15 characters starting at index 16, so the name must be at least 31
            // characters long or Substring throws.
            VersaoTexto = NomeArquivo.Substring(16, 15);
            // Dots are removed before parsing, so any other non-digit in those 15 characters makes
            // Int64.Parse throw.
            VersaoNumerica = Int64.Parse(VersaoTexto.Replace(".", ""));
        }        
    }
}
