/*
 * One line of an outgoing invoice, tied by NotaFiscalSaidaId. It holds product, group, packaging,
 * CFOP, quantity, discount, surcharge, freight and insurance, sale and table prices, and per-item
 * tax, Ibpt and Anp data.
 */
using RalsaLia.Common.Domain.Impostos;
using RalsaLia.Financeiro.Domain.Domain.Produtos;

namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaItem
    {
        #region Construtores

        public NotaFiscalSaidaItem()
        {
            // The three nested objects start non-null, so tax, Ibpt and Anp values can be set
            // directly on a new item.
            Impostos = new Imposto();
            IbptItem = new NotaFiscalSaidaItemIbpt();
            Anp = new NotaFiscalSaidaItemAnp();
        }

        #endregion

        #region Propriedades

        public int NotaFiscalSaidaItemId { get; set; }
        public int NotaFiscalSaidaId { get; set; }
        public int EmpresaId { get; set; }
        public int ProdutoId { get; set; }
        public int GrupoProdutoId { get; set; }
        public int EmbalagemId { get; set; }
        public int Cfop { get; set; }
        public decimal Quantidade { get; set; }
        /// <summary>
        /// Discount and surcharge each come as both a percentage and an amount. Nothing in this
        /// class keeps each pair in step, so code that changes one value has to update its partner
        /// itself.
        /// </summary>
        public decimal PercentualDesconto { get; set; }
        public decimal ValorDesconto { get; set; }
        public decimal ValorProduto { get; set; }
        public decimal ValorFrete { get; set; }
        public decimal ValorAcrescimo { get; set; }
        public decimal PercentualAcrescimo { get; set; }
        public decimal ValorTotalProduto { get; set; }
        public decimal ValorTotalTabela { get; set; }
        public int Sistema { get; set; }
        public decimal ValorSeguro { get; set; }
        public decimal ValorUnitario { get; set; }
        public decimal ValorUnitarioTabela { get; set; }
        public string Ncm { get; set; }
        public string OrigemMercadoria { get; set; }

        public Imposto Impostos { get; set; }
        public NotaFiscalSaidaItemIbpt IbptItem { get; set; }
        public NotaFiscalSaidaItemAnp Anp { get; set; }

        #endregion
    }
}
