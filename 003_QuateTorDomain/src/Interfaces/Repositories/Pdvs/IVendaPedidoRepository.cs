/*
 * Declares bulk insert of VendaPedido sequences, plus removal, cancellation and lookup of them by
 * the owning venda's long id.
 */
using QuateTor.Domain.Entities.Vendas;
using System.Collections.Generic;



namespace QuateTor.Domain.Interfaces.Repositories.Pdvs
{
    public interface IVendaPedidoRepository
    {
        void Incluir(IEnumerable<VendaPedido> vendaPedidos);

        void ExcluirPorVendaId(long vendaId);

        void CancelarPorVendaId(long vendaId);

        IEnumerable<VendaPedido> ObterPorVendaId(long vendaId);
    }
}
