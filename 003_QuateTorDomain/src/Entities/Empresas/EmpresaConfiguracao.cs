/*
 * Holds a company's tax and sale settings: tax regime, ISSQN regime, TEF use, ICMS form and
 * calculation rule, SEFAZ transmission type, the negative-stock rule, and whether sales outside
 * the premises are allowed.
 */
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Empresas
{
    public class EmpresaConfiguracao
    {
        /// <summary>
        /// RegimeIssQn starts as an empty instance, so the repository can set its id directly.
        /// </summary>
        public EmpresaConfiguracao()
        {
            RegimeIssQn = new RegimeIssQn();
        }

        public int EmpresaConfiguracaoId { get; set; }
        public EnumRegimeTributario RegimeTributario { get; set; }
        public RegimeIssQn RegimeIssQn { get; set; }
        public bool UsaTef { get; set; }
        public EnumFormaTributacao FormaTributacao { get; set; }
        public EnumRegraCalculo RegraCalculo { get; set; }
        public bool EhIndustria { get; set; }
        public string Logo { get; set; }
        public EnumTipoTransmissaoSefaz TipoTransmissaoSefaz { get; set; }
        /// <summary>
        /// The enum's values are NaoBloquear, BloquearNaVenda, and Desabilitar, which also goes by
        /// the name Nao.
        /// </summary>
        public EnumEmpresaBloqueioEstoqueNegativoVenda BloqueioEstoqueNegativoVenda { get; set; }
        public bool VendaForaEstabelecimento { get; set; }
    }
}
