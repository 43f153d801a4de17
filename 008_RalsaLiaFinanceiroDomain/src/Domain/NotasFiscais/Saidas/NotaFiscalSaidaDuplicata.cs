/*
 * Links an outgoing invoice to one receivable (ContaReceber) within a company.
 */
namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaDuplicata
    {
        public int EmpresaId { get; set; }
        public int NotaFiscalSaidaId { get; set; }
        public int ContaReceberId { get; set; }
    }
}
