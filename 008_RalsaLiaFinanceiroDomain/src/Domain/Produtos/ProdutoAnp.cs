/*
 * Plain lookup record pairing an id with a Codigo string and a Descricao, with no behaviour.
 */
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;

namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public class ProdutoAnp
    {
        public int ProdutoAnpId { get; set; }
        public string Codigo { get; set; }
        public string Descricao { get; set; }
    }
}
