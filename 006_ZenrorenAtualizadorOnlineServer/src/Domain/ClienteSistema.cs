/*
 * Links one client to one system and records its registration key and the last update applied.
 */
namespace Zenroren.AtualizadorOnline.Server.Domain
{
    public class ClienteSistema
    {
        public int ClienteSistemaId { get; set; }
        public int ClienteId { get; set; }
        public Cliente Cliente { get; set; }
        /// <summary>
        /// Left as 0 when the database column is null, meaning no update has been recorded yet.
        /// </summary>
        public int AtualizacaoId { get; set; }
        public int SistemaId { get; set; }
        public Sistema Sistema { get; set; }
        /// <summary>
        /// Null until AlterarAtualizacaoDoSistema stamps a date and time.
        /// </summary>
        public System.Nullable<System.DateTime> DataHoraAtualizacao { get; set; }
        public string ChaveRegistroIndividual { get; set; }
        public string Observacao { get; set; }
        public bool Ativo { get; set; }
    }
}
