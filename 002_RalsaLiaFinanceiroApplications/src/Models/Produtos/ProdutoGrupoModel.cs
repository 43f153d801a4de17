/*
 * ProdutoGrupo settings: id, Descricao, MascaraPlanoContasId, two integer fields TipoBuscaProduto
 * and BuscarApenas, and a UtilizaEan8 flag.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public class ProdutoGrupoModel
    {
        public int ProdutoGrupoId { get; set; }
        public string Descricao { get; set; }

        public int MascaraPlanoContasId { get; set; }

        public int TipoBuscaProduto { get; set; }
        public int BuscarApenas { get; set; }
        public bool UtilizaEan8 { get; set; }
    }
}
