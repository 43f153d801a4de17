/*
 * Represents one line of an outgoing fiscal note: product, group, packaging, CFOP, quantity,
 * discount, surcharge, freight and insurance, plus actual and table unit and total values, NCM and
 * goods origin. Tax details sit in an Imposto, Ibpt amounts in NotaFiscalSaidaItemIbptModel and
 * Anp data in NotaFiscalSaidaItemAnpModel. The constructor creates all three, so they start
 * non-null.
 */
using RalsaLia.Common.Domain.Impostos;
using RalsaLia.Financeiro.Applications.Models.Produtos;

namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaItemModel
    {
        public NotaFiscalSaidaItemModel()
        {
            Impostos = new Imposto();
            IbptItem = new NotaFiscalSaidaItemIbptModel();
            Anp = new NotaFiscalSaidaItemAnpModel();
        }

        public int NotaFiscalSaidaItemId { get; set; }

        public int NotaFiscalSaidaId { get; set; }

        public int EmpresaId { get; set; }

        public int ProdutoId { get; set; }

        public int GrupoProdutoId { get; set; }

        public int EmbalagemId { get; set; }

        public int Cfop { get; set; }

        public decimal Quantidade { get; set; }

        /// <summary>
        /// Discount and surcharge each exist as both a percentage and a value. Nothing here derives
        /// one from the other, so callers must keep each pair consistent.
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

        public NotaFiscalSaidaItemIbptModel IbptItem { get; set; }

        public NotaFiscalSaidaItemAnpModel Anp { get; set; }
    }
}
