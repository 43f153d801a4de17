/*
 * Holds a company's street address. The state is an enum whose values are IBGE codes.
 */
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Empresas
{
    public class EmpresaEndereco
    {
        public int EmpresaEnderecoId { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Municipio { get; set; }
        public string Cep { get; set; }
        public EnumEstadoSiglaUf Uf { get; set; }
    }
}
