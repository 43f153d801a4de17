/*
 * Tracks one integration entry by table, SQL operation, record code, company id and batch (Lote).
 */
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Financeiro
{
    public class ControleIntegracaoPdv
    {
        public EnumTabela Tabela { get; set; }
        public EnumOperacaoSql Operacao { get; set; }
        public string Codigo { get; set; }
        public int EmpresaId { get; set; }
        public string Lote { get; set; }
    }
}
