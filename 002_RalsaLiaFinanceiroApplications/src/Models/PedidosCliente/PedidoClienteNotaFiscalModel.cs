/*
 * Plain carrier of four integer ids: EmpresaId, PedidoId, NotaFiscalSaidaId and FuncionarioId.
 * Each defaults to zero.
 */
namespace RalsaLia.Financeiro.Applications.Models.PedidosCliente
{
    public class PedidoClienteNotaFiscalModel
    {
        public int EmpresaId { get; set; }

        public int PedidoId { get; set; }

        public int NotaFiscalSaidaId{ get; set; }

        public int FuncionarioId { get; set; }
    }
}
