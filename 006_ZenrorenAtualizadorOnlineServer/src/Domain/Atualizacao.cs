/*
 * Holds the shape of a published update and of a downloadable update package. The two version
 * properties turn a dotted version string into a number by deleting the dots and parsing what is
 * left. DefinirArquivoAtualizacao loads a file from disk into the package's byte array. The
 * remaining members are plain state, and the DataAnnotations attributes drive how release date and
 * version are labelled and formatted in forms.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Zenroren.AtualizadorOnline.Server.Domain
{
    public class Atualizacao
    {
        public int AtualizacaoId { get; set; }
        public int SistemaId { get; set; }
        public Sistema Sistema { get; set; }
        public DateTime DataHoraCadastro { get; set; }
        [Display(Name = "Liberado a partir de")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [DataType(DataType.Date, ErrorMessage = "Data em formato inválido")]
        public DateTime DataHoraLiberacao { get; set; }
        public DateTime DataHoraVersao { get; set; }
        [Display(Name = "Versão")]
        public string Versao { get; set; }

        /// <summary>
        /// Built on every read from Versao: "1.2.3" becomes "123" and then 123. A null Versao
        /// throws NullReferenceException, and any character other than digits and dots makes
        /// long.Parse throw.
        /// </summary>
        public long VersaoNumerica
        {
            get { return long.Parse(Versao.Replace(".", "")); }
        }

        public string CaminhoAtualizacao { get; set; }
        public StatusAtualizacao StatusAtualizacao { get; set; }
        public bool UltimaAtualizacaoDoSistema { get; set; }
        public bool Ativo { get; set; }
    }

    public class AtualizacaoAtualizacoes
    {
        public string NomeAtualizacao { get; set; }
        public string VersaoAtualizacao { get; set; }
        public byte[] ArquivoAtualizacao { get; set; }
        public string NomeMaquinaDownload { get; set; }

        /// <summary>
        /// Same dot-stripping as VersaoNumerica, applied to VersaoAtualizacao: "2.0.15" gives 2015.
        /// </summary>
        public long VersaoAtualizacaoNumerico
        {
            get { return long.Parse(VersaoAtualizacao.Replace(".", "")); }
        }

        /// <summary>
        /// Reads the whole file into ArquivoAtualizacao in one ReadBytes call, sized by the stream
        /// length, and then closes the reader before the stream. A missing path throws from the
        /// FileStream constructor.
        /// </summary>
        public void DefinirArquivoAtualizacao(string caminhoArquivo)
        {
            System.IO.FileStream buffer = new System.IO.FileStream(caminhoArquivo, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.BinaryReader leitura = new System.IO.BinaryReader(buffer);
            ArquivoAtualizacao = leitura.ReadBytes((int)buffer.Length);
            leitura.Close();
            buffer.Close();
        }
    }
}
