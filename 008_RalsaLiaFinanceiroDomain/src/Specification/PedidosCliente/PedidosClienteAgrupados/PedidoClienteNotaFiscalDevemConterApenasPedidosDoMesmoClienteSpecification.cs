/*
 * Checks that every order grouped for one invoice belongs to the same customer. Each order is
 * loaded from the repository by its order id and company id, and its customer id is compared with
 * the previous order's. Evaluation stops at the first mismatch.
 */
using DomainValidation.Interfaces.Specification;
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;
using System;
using System.Collections.Generic;
using System.Linq;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.PedidosCliente;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.FornecedorClientes;

namespace RalsaLia.Financeiro.Domain.Specification.PedidosCliente.PedidosClienteAgrupados
{
    public class PedidoClienteNotaFiscalDevemConterApenasPedidosDoMesmoClienteSpecification : ISpecification<IEnumerable<PedidoClienteNotaFiscal>>
    {
        private readonly IPedidoClienteRepository _pedidoClienteRepository;

        public PedidoClienteNotaFiscalDevemConterApenasPedidosDoMesmoClienteSpecification(IPedidoClienteRepository pedidoClienteRepository)
        {
            _pedidoClienteRepository = pedidoClienteRepository;
        }

        public bool IsSatisfiedBy(IEnumerable<PedidoClienteNotaFiscal> pedidosClienteAgrupados)
        {
            // Zero or one grouped order passes without any repository lookup. Count() enumerates
            // the sequence here, and the loop enumerates it a second time.
            if(pedidosClienteAgrupados.Count() <= 1)
            {
                return true;
            }

            // Zero means no customer id has been seen yet, so the first order only seeds this
            // value.
            var fornecedorClienteId = 0;

            foreach(var pedidoClienteAgrupado in pedidosClienteAgrupados)
            {
                var pedidoCliente = _pedidoClienteRepository.ObterPorIdEEmpresaId(pedidoClienteAgrupado.PedidoId, pedidoClienteAgrupado.EmpresaId);

                // Example: customer ids 7, 7, 9 pass the first two iterations and return false on
                // the third. Because the previous id must be positive, a customer id of 0 on an
                // earlier order is never compared against the next one.
                if (fornecedorClienteId != pedidoCliente.FornecedorCliente.FornecedorClienteId && fornecedorClienteId > 0)
                {
                    return false;
                }

                fornecedorClienteId = pedidoCliente.FornecedorCliente.FornecedorClienteId;
            }

            return true;
        }
    }
}
