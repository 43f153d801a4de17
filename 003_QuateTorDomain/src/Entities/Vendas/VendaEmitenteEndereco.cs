/*
 * Holds the issuer's street address as recorded on a sale.
 */
namespace QuateTor.Domain.Entities.Vendas
{
    public class VendaEmitenteEndereco
    {
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Municipio { get; set; }
        public string Cep { get; set; }
    }
}
