/*
 * Configured printer that stores its manufacturer and model as names rather than ids, plus its
 * communication interface and an active flag.
 */
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Impressoras
{
    public class Impressora
    {
        public int ImpressaoId { get; set; }
        public string NomeImpressora { get; set; }
        public string NomeFabricante { get; set; }
        public string ModeloImpressora { get; set; }
        public EnumInterfaceDeComunicacao Comunicacao { get; set; }
        public bool Ativo { get; set; }
    }
}
