/*
 * Holds one product row for a report: code, description, NCM code and exception, CSOSN, CFOP and
 * sale value, with no logic.
 */
namespace QuateTor.Infra.Impressao.ValueObjects.Relatorios.Produtos
{
    public class ModeloProduto01
    {
        public string ProdutoCodigo { get; set; }
        public string ProdutoDescricao { get; set; }
        public string NcmCodigo { get; set; }
        
        public string NcmExcecao { get; set; }
        public string Csosn { get; set; }
        public decimal ValorVenda { get; set; }
        public string Cfop { get; set; }
    }
}
