/*
 * Row types for the sales summary report. One type holds a row per sale with issuer, totals,
 * customer and payment text; the other holds a row per payment, used for totals grouped by
 * terminal and payment form.
 */
namespace QuateTor.Infra.Impressao.ValueObjects.Relatorios.Venda
{
    public class ModeloResumoVenda01
    {
        public string RazaoSocial { get; set; }
        public string Cnpj { get; set; }
        

        public string Periodo { get; set; }
        public int PdvId { get; set; }
        public string Operador { get; set; }
        public string DataEmissao { get; set; }
        public string NumeroCfe { get; set; }
        public decimal ValorBruto { get; set; }
        public decimal ValorDesconto { get; set; }
        public decimal ValorAcrescimo { get; set; }
        public decimal ValorCfe { get; set; }
        /// <summary>
        /// Holds the first three characters of the status text; the preparer counts payment values
        /// only when this equals "Env".
        /// </summary>
        public string EstaCancelado { get; set; }

        public string ClienteNome { get; set; }
        public string ClienteCnpjCpf { get; set; }

        /// <summary>
        /// Holds one "description value" line per payment, followed by a change line when there is
        /// change.
        /// </summary>
        public string FormaPagamento { get; set; }

        public string  FormaPagamentoDescricaoAgrupadoPorPdv { get; set; }
        public decimal FormaPagamentoValorAgrupadoPorPdv { get; set; }
    }

    public class ModeloResumoVenda01GrupoFormaPgto
    {
        public int PdvId { get; set; }
        public int FormaPagamentoId { get; set; }
        public string FormaPagamentoDescricao { get; set; }
        public decimal FormaPagamentoValor { get; set; }
    }
}
