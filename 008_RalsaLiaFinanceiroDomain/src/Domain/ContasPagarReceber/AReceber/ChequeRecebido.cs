/*
 * A cheque received from a customer, with the customer's id and name, a contact, notes, a
 * ChequeRecebidoStatus and one history entry.
 */
namespace RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber
{
    public class ChequeRecebido
    {
        public ChequeRecebido()
        {
            // Cheque and Historico are created along with the object, so both are non-null on a
            // freshly built instance.
            Cheque = new Cheque();
            Historico = new ChequeRecebidoHistorico();
        }

        public int ChequeRecebidoId { get; set; }
        public int EmpresaId { get; set; }
        public Cheque Cheque { get; set; }
        public string Origem { get; set; }
        public int ClienteId { get; set; }
        public string NomeCliente { get; set; }
        public ChequeRecebidoStatus Status { get; set; }
        public string Contato { get; set; }
        public string Observacao { get; set; }
        public ChequeRecebidoHistorico Historico { get; set; }
    }
}
