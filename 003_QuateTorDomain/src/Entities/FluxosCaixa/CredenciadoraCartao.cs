/*
 * Card acquirer record; ToString joins the id, the corporate name and the CNPJ passed through
 * TextoFormatacao.CpfCnpjFormatacao, separated by single spaces.
 */
using QuateTor.Domain.ValueObjects.Geral;

namespace QuateTor.Domain.Entities.FluxosCaixa
{
    public class CredenciadoraCartao
    {
        public string CredenciadoraCartaoId { get; set; }
        public string RazaoSocial { get; set; }
        public string Cnpj { get; set; }
        public string Referencia { get; set; }

        public override string ToString()
        {
            return string.Format("{0} {1} {2}", CredenciadoraCartaoId, RazaoSocial, TextoFormatacao.CpfCnpjFormatacao(Cnpj));
        }
    }
}
