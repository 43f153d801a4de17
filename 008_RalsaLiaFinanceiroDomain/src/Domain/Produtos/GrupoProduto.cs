/*
 * Holds a product group's data with no behaviour: two integer ids, a description, a
 * GrupoProdutoTipo, the parent references PaiId and PaiSemMascara, and two decimal settings.
 */
using RalsaLia.Financeiro.Domain.Domain.Common;

namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public class GrupoProduto
    {
        public int GrupoProdutoId { get; set; }
        /// <summary>
        /// GrupoProdutoId and ProdutoGrupoId are independent properties, and nothing in this class
        /// keeps them equal.
        /// </summary>
        public int ProdutoGrupoId { get; set; }
        public string Descricao { get; set; }
        public GrupoProdutoTipo Tipo { get; set; }
        public int PaiId { get; set; }
        public int PaiSemMascara { get; set; }
        public decimal PercentualComissao { get; set; }
        public decimal MargemLucroBruto { get; set; }
    }
}
