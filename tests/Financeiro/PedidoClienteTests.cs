/*
 * Checks the customer-order rules in PedidoClienteService and the grouping validation against the
 * in-memory repository. Status changes are seen by reading the repository's list after each call.
 * Validation errors are read from the ValidationResult on the pedido, or on the result the service
 * returns.
 */
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.FornecedoresClientes;
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;
using RalsaLia.Financeiro.Domain.Services.PedidosCliente;
using RalsaLia.Financeiro.Domain.Validation.PedidosCliente.PedidosClienteAgrupados;
using Xunit;

namespace QuateTor.Tests.Financeiro
{
    public class PedidoClienteTests
    {
        /// <summary>
        /// Every pedido built here belongs to company 1. The client defaults to 5, so grouping
        /// tests only pass other client ids where they need them.
        /// </summary>
        private static PedidoCliente Pedido(int id, PedidoClienteStatus status, int clienteId = 5)
        {
            return new PedidoCliente { PedidoClienteId = id, EmpresaId = 1, Status = status, FornecedorCliente = new FornecedorCliente { FornecedorClienteId = clienteId } };
        }

        [Fact]
        public void FecharPedido_FechaUmPedidoAbertoEUmaSegundaVezNao()
        {
            var repositorio = new PedidoClienteRepositorioMemoria();
            repositorio.Pedidos.Add(Pedido(10, PedidoClienteStatus.Aberto));
            // The service is built on the same repository instance whose list the assertions read.
            var service = new PedidoClienteService(repositorio);

            service.AlterarParaStatusFechado(10, 1);
            Assert.Equal(PedidoClienteStatus.Fechado, repositorio.Pedidos[0].Status);

            // The ValidationResult left by the first close is cleared, so the assertions below see
            // only what the second close set.
            repositorio.Pedidos[0].ValidationResult = null;
            service.AlterarParaStatusFechado(10, 1);
            Assert.False(repositorio.Pedidos[0].ValidationResult.IsValid);
            Assert.Equal("Pedido do Cliente já fechado!", repositorio.Pedidos[0].ValidationResult.Erros[0].Message);
        }

        [Fact]
        public void FecharPedido_DeOutraEmpresaOuInexistenteNaoFecha()
        {
            var repositorio = new PedidoClienteRepositorioMemoria();
            repositorio.Pedidos.Add(Pedido(10, PedidoClienteStatus.Aberto));

            // Company 2 has no pedido 10, so the call reports an invalid result and the stored
            // pedido stays open.
            var resultado = new PedidoClienteService(repositorio).AlterarParaStatusFechado(10, 2);

            Assert.False(resultado.ValidationResult.IsValid);
            Assert.Equal(PedidoClienteStatus.Aberto, repositorio.Pedidos[0].Status);
        }

        [Fact]
        public void ReservarECancelar_GravamOsStatusDoPedido()
        {
            var repositorio = new PedidoClienteRepositorioMemoria();
            repositorio.Pedidos.Add(Pedido(10, PedidoClienteStatus.Aberto));
            var service = new PedidoClienteService(repositorio);

            // Reserving sets EmVenda. Reopening makes the pedido show up in the open list again,
            // and cancelling removes it from that list.
            service.AlterarParaStatusReservado(10, 1);
            Assert.Equal(PedidoClienteStatus.EmVenda, repositorio.Pedidos[0].Status);
            service.AlterarParaStatusAberto(10, 1);
            Assert.Single(service.ObterTodosPedidosPorStatusAbertoEmpresaId(1));
            service.AlterarParaStatusCancelado(10, 1);
            Assert.Empty(service.ObterTodosPedidosPorStatusAbertoEmpresaId(1));
        }

        [Fact]
        public void AgruparPedidos_SoDoMesmoCliente()
        {
            var repositorio = new PedidoClienteRepositorioMemoria();
            // Pedidos 1 and 2 belong to client 5 and pedido 3 to client 7.
            repositorio.Pedidos.AddRange(new[] { Pedido(1, PedidoClienteStatus.Aberto, 5), Pedido(2, PedidoClienteStatus.Aberto, 5), Pedido(3, PedidoClienteStatus.Aberto, 7) });
            // The validation looks each pedido up in the repository to find its client.
            var validacao = new PedidoClienteNotaFiscalAptoParaInclusaoValidation(repositorio);

            var mesmoCliente = new List<PedidoClienteNotaFiscal> { new PedidoClienteNotaFiscal { PedidoId = 1, EmpresaId = 1 }, new PedidoClienteNotaFiscal { PedidoId = 2, EmpresaId = 1 } };
            // Two pedidos of the same client pass.
            Assert.True(validacao.Validate(mesmoCliente).IsValid);

            mesmoCliente.Add(new PedidoClienteNotaFiscal { PedidoId = 3, EmpresaId = 1 });
            var resultado = validacao.Validate(mesmoCliente);
            Assert.False(resultado.IsValid);
            // Adding pedido 3 mixes clients 5 and 7, and the first error names the different
            // clients.
            Assert.Contains("clientes diferentes", resultado.Erros[0].Message);
        }
    }
}
