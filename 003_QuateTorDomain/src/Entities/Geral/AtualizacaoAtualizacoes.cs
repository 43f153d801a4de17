/*
 * Update package with a name, a dotted version string and the file bytes, which
 * DefinirArquivoAtualizacao loads from disk.
 */
using System;
using System.IO;

namespace QuateTor.Domain.Entities.Geral
{
    public class AtualizacaoAtualizacoes
    {
        public string NomeAtualizacao { get; set; }
        public string VersaoAtualizacao { get; set; }
        /// <summary>
        /// Drops the dots and parses the rest, so "1.2.10" gives 1210; it throws when
        /// VersaoAtualizacao is null or holds other non-digits.
        /// </summary>
        public long VersaoAtualizacaoNumerico
        {
            get
            {
                return long.Parse(VersaoAtualizacao.Replace(".", ""));
            }
        }
        public byte[] ArquivoAtualizacao { get; set; }
        public string NomeMaquinaDownload { get; set; }

        /// <summary>
        /// Reads the whole file into ArquivoAtualizacao in one call, opened read-only.
        /// </summary>
        public void DefinirArquivoAtualizacao(string caminhoArquivo)
        {
            var fs = new FileStream(caminhoArquivo, FileMode.Open, FileAccess.Read);
            var b = new BinaryReader(fs);
            ArquivoAtualizacao = b.ReadBytes((int)fs.Length);
            b.Close();
            fs.Close();
        }
    }
}
