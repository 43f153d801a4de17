/*
 * Carries one postal-code address record as nine settable string properties with no behavior; any
 * name-based mapping onto this type must match its lowercase property names.
 */
namespace QuateTor.Infra.Data.ValueObjects
{
    public class CepViaFacil
    {
        public string cep { get; set; }
        public string logradouro { get; set; }
        public string complemento { get; set; }
        public string bairro { get; set; }
        public string localidade { get; set; }
        public string uf { get; set; }
        public string unidade { get; set; }
        public string ibge { get; set; }
        public string gia { get; set; }
    }
}
