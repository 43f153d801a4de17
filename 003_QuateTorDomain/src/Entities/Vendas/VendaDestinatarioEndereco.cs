/*
 * Holds the recipient's address fields. The constructor sets the state to SP, so an address whose
 * state is never assigned carries SP.
 */
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Vendas
{
    public class VendaDestinatarioEndereco
    {
        public VendaDestinatarioEndereco()
        {
           Uf = EnumEstadoSiglaUf.SP;
        }
        
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Municipio { get; set; }
        public EnumEstadoSiglaUf Uf { get; set; }
    }
}
