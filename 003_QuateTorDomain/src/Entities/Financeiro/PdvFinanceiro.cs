/*
 * Financial-side PDV record; ToString gives e.g. "3 - Caixa", or "3 - Caixa, já vinculado" when
 * Vinculado is true.
 */
namespace QuateTor.Domain.Entities.Financeiro
{
    public class PdvFinanceiro
    {
        public int PdvFinanceiroId { get; set; }
        public int EmpresaId { get; set; }
        public string Descricao { get; set; }
        public string NomeComputador { get; set; }
        public bool Vinculado { get; set; }

        public override string ToString()
        {
            return $"{PdvFinanceiroId} - {Descricao}{(Vinculado ? ", já vinculado" : "")}";
        }
    }
}
