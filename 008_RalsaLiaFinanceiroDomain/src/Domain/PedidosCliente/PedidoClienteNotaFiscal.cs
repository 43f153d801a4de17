/*
 * Links a customer order to an outgoing invoice and records the employee; these rows are listed in
 * NotaFiscalSaida.PedidosNotaFiscal.
 */
namespace RalsaLia.Financeiro.Domain.Domain.PedidosCliente
{
    public class PedidoClienteNotaFiscal
    {
        public int EmpresaId { get; set; }
        public int PedidoId { get; set; }
        public int NotaFiscalSaidaId { get; set; }
        public int FuncionarioId { get; set; }
    }
}
