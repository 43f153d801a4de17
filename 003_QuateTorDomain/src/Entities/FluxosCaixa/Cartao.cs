/*
 * Card type registered per company, with its card type enum, description, registration date and
 * active flag; the constructor creates an empty CredenciadoraCartao so it is non-null until
 * replaced.
 */
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.FluxosCaixa
{
    public class Cartao
    {
        public Cartao()
        {
            CredenciadoraCartao = new CredenciadoraCartao();
        }

        public int CartaoId { get; set; }
        public int EmpresaId { get; set; }
        public CredenciadoraCartao CredenciadoraCartao { get; set; }
        public System.DateTime DataCadastro { get; set; }
        public EnumTipoCartao TipoCartao { get; set; }
        public string Descricao { get; set; }
        public bool Ativo { get; set; }
    }
}
