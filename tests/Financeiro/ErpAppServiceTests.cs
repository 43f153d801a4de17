/*
 * Runs the ERP application services against the Firebird database that ErpFixture builds and
 * seeds, through the Unity container that DependencyResolver fills. Each test resolves a service
 * and reads or writes real rows; the expected values come from the seed script. The collection
 * attribute gives all these tests one fixture, so they share one database. Any test that changes a
 * row puts it back, or adds rows the others don't read.
 */
using System;
using System.Linq;
using RalsaLia.Financeiro.Applications.Interfaces.Balancas;
using RalsaLia.Financeiro.Applications.Interfaces.Bancarios;
using RalsaLia.Financeiro.Applications.Interfaces.ContasPagarReceber;
using RalsaLia.Financeiro.Applications.Interfaces.Escritorios;
using RalsaLia.Financeiro.Applications.Interfaces.Funcionarios;
using RalsaLia.Financeiro.Applications.Interfaces.Historicos;
using RalsaLia.Financeiro.Applications.Interfaces.NotasFiscais;
using RalsaLia.Financeiro.Applications.Interfaces.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Applications.Interfaces.PedidosCliente;
using RalsaLia.Financeiro.Applications.Interfaces.Produtos;
using RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Applications.Models.PedidosCliente;
using Unity;
using Xunit;

namespace QuateTor.Tests.Financeiro
{
    /// <summary>
    /// The "Erp" collection shares one ErpFixture instance, and xUnit runs the tests of one
    /// collection one after another, not in parallel.
    /// </summary>
    [Collection("Erp")]
    public class ErpAppServiceTests
    {
        /// <summary>
        /// The container is built once by the fixture and shared by every test in the collection.
        /// </summary>
        private readonly UnityContainer _container;

        public ErpAppServiceTests(ErpFixture erp)
        {
            _container = erp.Container;
        }

        [Fact]
        public void Resolver_ConstroiTodosOsAppServicesQueOsProgramasUsam()
        {
            // The service interfaces resolved here must all be registered, along with their
            // repositories and dependencies.
            var tipos = new[] { typeof(IProdutoAppService), typeof(IPedidoClienteAppService), typeof(INotaFiscalSaidaCfeAppService), typeof(INotaFiscalSaidaNfceAppService),
                typeof(INotaFiscalSaidaAppService), typeof(IStatusGerenciadorNotaFiscalAppService), typeof(IFuncionarioVendedorAppService), typeof(ICartaoAppService),
                typeof(IBalancaAppService), typeof(IBancoContaAppService), typeof(IProdutoFichaEstoqueAppService), typeof(IEscritorioAppService), typeof(IHistoricoConfiguracaoAppService) };

            // Resolving each type builds the whole dependency chain, so a missing registration
            // makes Resolve throw.
            foreach (var tipo in tipos)
                Assert.NotNull(_container.Resolve(tipo));
        }

        [Fact]
        public void Produto_LidoComEstoqueEReservado()
        {
            var service = _container.Resolve<IProdutoAppService>();

            // The product read here comes from the seed data. The first argument is 1 in each
            // call, so the later reads and reservations go to the same product.
            var produto = service.ObterPorIdEGrupoIdComEstoque(1, 10, 1);
            Assert.Equal("Arroz 5kg", produto.Descricao);
            Assert.Equal(25.90m, produto.ProdutoValor.PrecoVenda);
            Assert.Equal("UN", produto.Embalagem.UnidadeMedida);

            // A reservation of 2.5 is added and then removed, so the row goes back to zero for any
            // later test that reads it.
            service.ReservarEstoque(1, 10, 1, 2.5m);
            Assert.Equal(2.5m, service.ObterPorIdEGrupoIdComEstoque(1, 10, 1).Estoque.EstoqueReservado);
            service.RetirarReservaDoEstoque(1, 10, 1, 2.5m);
            Assert.Equal(0m, service.ObterPorIdEGrupoIdComEstoque(1, 10, 1).Estoque.EstoqueReservado);
        }

        [Fact]
        public void PedidoCliente_ReservadoParaAVendaEDevolvido()
        {
            var service = _container.Resolve<IPedidoClienteAppService>();

            // The seeded pedido must fall between yesterday and today and be the only open one for
            // company 1, otherwise Single() fails.
            var pedido = service.ObterTodosPedidosPorEmpresaStatusEPeriodo(PedidoClienteStatusModel.Aberto, 1, DateTime.Today.AddDays(-1), DateTime.Today).Single();
            Assert.Equal(5, pedido.FornecedorCliente.FornecedorClienteId);
            Assert.Equal(2m, pedido.Itens.Single().Quantidade);

            // Reserving pedido 100 sets its status to EmVenda. The next call sets it back to
            // Aberto, so the seed state is restored.
            service.AlterarParaStatusReservado(100, 1);
            Assert.Equal(PedidoClienteStatusModel.EmVenda, service.ObterPorIdEEmpresaId(100, 1).Status);

            service.AlterarParaStatusAberto(100, 1);
            Assert.Equal(PedidoClienteStatusModel.Aberto, service.ObterPorIdEEmpresaId(100, 1).Status);
        }

        [Fact]
        public void Cfe_GravadoNoErpELidoDeVolta()
        {
            // The CFe is keyed by sale 77 and PDV 1, which the read-back below uses to find it.
            var cfe = new NotaFiscalSaidaCfeModel
            {
                VendaPdvId = 77, PdvId = 1, ChaveCfe = "CFe35241211222333000181590001234560000011234567", VersaoCfe = 0.07m,
                NumeroSessao = 123456, NumeroCfe = 11, DataHoraRecebimentoSefaz = new DateTime(2024, 12, 1, 10, 30, 0), CpfCnpj = "52998224725"
            };
            cfe.DefinirArquivoXml("<CFe/>");
            cfe.NotaFiscalSaida.EmpresaId = 1;
            cfe.NotaFiscalSaida.Especie = "CFe";
            cfe.NotaFiscalSaida.Numero = 11;
            // The chained assignment gives the issue date and the entry date the same value.
            cfe.NotaFiscalSaida.DataEmisao = cfe.NotaFiscalSaida.DataLancamento = new DateTime(2024, 12, 1);
            cfe.NotaFiscalSaida.TotalNotaFiscal = 51.80m;

            // Incluir returns the saved model carrying the nota id that the database assigned. The
            // read-back is compared against that id.
            var gravado = _container.Resolve<INotaFiscalSaidaCfeAppService>().Incluir(cfe);

            var lido = _container.Resolve<INotaFiscalSaidaCfeAppService>().ObterPorVendaIdEPdvId(77, 1);
            Assert.Equal(cfe.ChaveCfe, lido.ChaveCfe);
            Assert.Equal(gravado.NotaFiscalSaida.NotaFiscalSaidaId, lido.NotaFiscalSaida.NotaFiscalSaidaId);
            // The receive time must come back with its hour and minutes intact after the database
            // round trip.
            Assert.Equal(new DateTime(2024, 12, 1, 10, 30, 0), lido.DataHoraRecebimentoSefaz);
            var nota = _container.Resolve<INotaFiscalSaidaAppService>().ObterPorId(lido.NotaFiscalSaida.NotaFiscalSaidaId);
            Assert.Equal(51.80m, nota.TotalNotaFiscal);
            // The new nota must also appear in the list of CFe-species notas.
            Assert.Contains(_container.Resolve<INotaFiscalSaidaAppService>().ObterTodasPorEspecieCFE(), n => n.NotaFiscalSaidaId == nota.NotaFiscalSaidaId);
        }

        [Fact]
        public void FuncionarioVendedor_LidoPorCodigo()
        {
            // Code 3 must match a seeded salesperson who is marked active.
            var vendedor = _container.Resolve<IFuncionarioVendedorAppService>().ObterPorCodigo(3);

            Assert.Equal("Maria Vendedora", vendedor.Nome);
            Assert.True(vendedor.Ativo);
        }
    }
}
