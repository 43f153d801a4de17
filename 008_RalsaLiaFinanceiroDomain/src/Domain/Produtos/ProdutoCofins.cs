/*
 * Groups a product's Cofins settings: separate entry and exit CST strings, a decimal Aliquota and
 * the ConsideraCumulativo flag.
 */
using RalsaLia.Financeiro.Domain.Domain.Common;

namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public class ProdutoCofins
    {
        public string CstEntrada { get; set; }
        public string CstSaida { get; set; }
        public decimal Aliquota { get; set; }
        public bool ConsideraCumulativo { get; set; }
    }
}
