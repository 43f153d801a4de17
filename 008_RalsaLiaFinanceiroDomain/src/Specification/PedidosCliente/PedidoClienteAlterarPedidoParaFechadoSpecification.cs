/*
 * Decides whether a customer order may be changed to closed. It reads the stored copy of the order
 * by id and company, not the in-memory object passed in, so unsaved status changes on the argument
 * are ignored.
 */
using DomainValidation.Interfaces.Specification;
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.PedidosCliente;

namespace RalsaLia.Financeiro.Domain.Specification.PedidosCliente
{
    public class PedidoClienteAlterarPedidoParaFechadoSpecification : ISpecification<PedidoCliente>
    {
        private readonly IPedidoClienteRepository _pedidoClienteRepository;

        public PedidoClienteAlterarPedidoParaFechadoSpecification(IPedidoClienteRepository pedidoClienteRepository)
        {
            _pedidoClienteRepository = pedidoClienteRepository;
        }

        public bool IsSatisfiedBy(PedidoCliente pedidoCliente)
        {
            var pedidoClienteBanco = _pedidoClienteRepository.ObterPorIdEEmpresaId(pedidoCliente.PedidoClienteId, pedidoCliente.EmpresaId);

            // A missing order fails the check just like a closed one. Any stored status other than
            // Fechado passes.
            if (pedidoClienteBanco == null)
            {
                return false;
            }

            return pedidoClienteBanco.Status != PedidoClienteStatus.Fechado;
        }
    }
}
