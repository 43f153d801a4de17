/*
 * Links one outgoing fiscal note of a company to one receivable, by their ids.
 */
namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaDuplicataModel
    {
        public int EmpresaId { get; set; }

        public int NotaFiscalSaidaId { get; set; }

        public int ContaReceberId { get; set; }
    }
}
