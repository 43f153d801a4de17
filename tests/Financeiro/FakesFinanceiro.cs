/*
 * Holds domain data in public lists so service rules can be tested without a database. Tests fill
 * the lists directly. The services read and write them through the repository interfaces, and the
 * assertions then read the lists. Members the tests don't reach throw NotSupportedException, so
 * any unexpected call fails the test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalsaLia.Financeiro.Domain.Domain.Empresas;
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;
using RalsaLia.Financeiro.Domain.Domain.Produtos;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Empresas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.PedidosCliente;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Produtos;

namespace QuateTor.Tests.Financeiro
{
    /// <summary>In-memory repositories for the domain rules that need no database.</summary>
    public class PedidoClienteRepositorioMemoria : IPedidoClienteRepository
    {
        /// <summary>
        /// Tests seed and inspect this list directly. Every query in this class reads it live.
        /// </summary>
        public readonly List<PedidoCliente> Pedidos = new List<PedidoCliente>();

        /// <summary>
        /// The pedido must exist: the lookup returns null when no pedido matches both id and
        /// company.
        /// </summary>
        public void AlterarStatus(int pedidoId, int empresaId, PedidoClienteStatus status) { ObterPorIdEEmpresaId(pedidoId, empresaId).Status = status; }
        /// <summary>
        /// Closing through the repository stores Faturado, not Fechado.
        /// </summary>
        public void FecharPedido(int pedidoId, int empresaId) { AlterarStatus(pedidoId, empresaId, PedidoClienteStatus.Faturado); }
        public void AbrirPedido(int pedidoId, int empresaId) { AlterarStatus(pedidoId, empresaId, PedidoClienteStatus.Aberto); }
        /// <summary>
        /// Matching needs both ids, so the same id under another company is not found.
        /// </summary>
        public PedidoCliente ObterPorIdEEmpresaId(int id, int empresaId) { return Pedidos.FirstOrDefault(p => p.PedidoClienteId == id && p.EmpresaId == empresaId); }
        /// <summary>
        /// These lookups throw, so a service path that reaches them fails the test instead of
        /// getting empty data.
        /// </summary>
        public PedidoCliente ObterPorCodigoOrcamento(int codigoOrcamento) { throw new NotSupportedException(); }
        public PedidoCliente ObterPorCodigoPedido(int codigoPedido) { throw new NotSupportedException(); }
        /// <summary>
        /// The tipo argument is ignored; filtering is by status and company only.
        /// </summary>
        public IEnumerable<PedidoCliente> ObterTodosPorEmpresaEStatusETipo(PedidoClienteStatus status, PedidoClienteTipoRegistro tipo, int empresaId) { return Pedidos.Where(p => p.Status == status && p.EmpresaId == empresaId); }
        public IEnumerable<PedidoCliente> ObterTodosPedidosPorEmpresaStatusTipoEPeriodo(PedidoClienteStatus status, int empresaId, DateTime di, DateTime df) { throw new NotSupportedException(); }
        public IEnumerable<PedidoCliente> ObterTodosOrcamentosPorEmpresaStatusTipoEPeriodo(PedidoClienteStatus status, int empresaId, DateTime di, DateTime df) { throw new NotSupportedException(); }
        public IEnumerable<PedidoCliente> ObterTodas() { return Pedidos; }
        public void Dispose() { }
    }

    /// <summary>
    /// One object acts as all three repositories, so a service built with it reads companies,
    /// products and fichas from the same lists it writes to.
    /// </summary>
    public class EstoqueRepositorioMemoria : IEmpresaRepository, IProdutoRepository, IProdutoFichaEstoqueRepository
    {
        public readonly List<Empresa> Empresas = new List<Empresa>();
        public readonly List<Produto> Produtos = new List<Produto>();
        public readonly List<ProdutoFichaEstoque> Fichas = new List<ProdutoFichaEstoque>();

        public Empresa ObterPorId(int empresaId) { return Empresas.FirstOrDefault(e => e.EmpresaId == empresaId); }
        public IEnumerable<Empresa> ObterTodas() { return Empresas; }
        /// <summary>
        /// Stock reservation isn't kept in memory; calling it fails the test.
        /// </summary>
        public void ReservarEstoque(int empresaId, int produtoId, int grupoId, decimal quantidade) { throw new NotSupportedException(); }
        public void RetirarReservaDoEstoque(int empresaId, int produtoId, int grupoId, decimal quantidade) { throw new NotSupportedException(); }
        /// <summary>
        /// A product is found only when both its id and its group id match.
        /// </summary>
        public Produto ObterPorIdEGrupoId(int produtoId, int grupoId) { return Produtos.FirstOrDefault(p => p.ProdutoId == produtoId && p.ProdutoGrupo.ProdutoGrupoId == grupoId); }
        /// <summary>
        /// The company argument is ignored; stock is not modelled here.
        /// </summary>
        public Produto ObterPorIdEGrupoIdComEstoque(int empresaId, int produtoId, int grupoId) { return ObterPorIdEGrupoId(produtoId, grupoId); }
        public IEnumerable<Produto> ObterTodos() { return Produtos; }
        /// <summary>
        /// The company argument is ignored; every product is returned.
        /// </summary>
        public IEnumerable<Produto> ObterTodosComEstoqueEPorEmpresa(int empresaId) { return Produtos; }
        public void Incluir(ProdutoFichaEstoque fichaEstoque) { Fichas.Add(fichaEstoque); }
        public void Incluir(IEnumerable<ProdutoFichaEstoque> fichaEstoques) { Fichas.AddRange(fichaEstoques); }
        /// <summary>
        /// ToList returns a copy, so later inserts don't change a result already handed out.
        /// </summary>
        public IEnumerable<ProdutoFichaEstoque> ObterPorCfeEEmpresa(int empresaId, long cfeId) { return Fichas.Where(f => f.EmpresaId == empresaId && f.CfeId == cfeId).ToList(); }
        public void Dispose() { }
    }
}
