/*
 * Plain lookup record for an IPI enquadramento: id, Codigo, Descricao and a
 * ProdutoEnquadramentoIpiTipo.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public class ProdutoEnquadramentoIpi
    {
        public int ProdutoEnquadramentoIpiId { get; set; }
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public ProdutoEnquadramentoIpiTipo Tipo { get; set; }
    }
}
