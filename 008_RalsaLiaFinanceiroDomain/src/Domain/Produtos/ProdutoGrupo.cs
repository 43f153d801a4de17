/*
 * Plain product-group settings: a description, the MascaraPlanoContas it refers to by id, the
 * integer options TipoBuscaProduto and BuscarApenas, and the UtilizaEan8 flag.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public class ProdutoGrupo
    {
        public int ProdutoGrupoId { get; set; }
        public string Descricao { get; set; }
        public int MascaraPlanoContasId { get; set; }
        public int TipoBuscaProduto { get; set; }
        public int BuscarApenas { get; set; }
        public bool UtilizaEan8 { get; set; }
    }
}
