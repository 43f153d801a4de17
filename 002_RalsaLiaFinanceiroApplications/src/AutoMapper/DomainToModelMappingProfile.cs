/*
 * Registers one-way AutoMapper maps in which each application Model type is the source and the
 * matching domain entity is the destination, grouped by area: products, customer orders, suppliers
 * and customers, offices, staff, scales, outgoing invoices, invoice status, history configuration,
 * receivables, and banking. When the profile is added to the configuration, the constructor
 * records every pair. A call such as Map<Domain.Domain.Produtos.Produto>(produtoModel) then copies
 * members by name. Nested Model members reach their domain counterparts through the other maps
 * registered here.
 */
using AutoMapper;
using RalsaLia.Financeiro.Applications.Models.Balancas;
using RalsaLia.Financeiro.Applications.Models.Escritorios;
using RalsaLia.Financeiro.Applications.Models.Bancarios;
using RalsaLia.Financeiro.Applications.Models.Historicos;
using RalsaLia.Financeiro.Applications.Models.Funcionarios;
using RalsaLia.Financeiro.Applications.Models.NotasFiscais;
using RalsaLia.Financeiro.Applications.Models.Produtos;
using RalsaLia.Financeiro.Applications.Models.PedidosCliente;
using RalsaLia.Financeiro.Applications.Models.FornecedoresClientes;
using RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Applications.Models.ContasPagarReceber;
using RalsaLia.Financeiro.Applications.Models.ContasPagarReceber.AReceber;

namespace RalsaLia.Financeiro.Applications.AutoMapper
{
    /// <summary>
    /// Each map runs only from Model to domain, because none of the calls uses ReverseMap. Turning
    /// a domain object back into its Model needs a map registered elsewhere. Without one,
    /// AutoMapper throws a missing type map error at runtime.
    /// </summary>
    public class DomainToModelMappingProfile : Profile
    {
        /// <summary>
        /// AutoMapper runs this constructor once, when the profile is added to its configuration.
        /// Maps declared here exist only after that registration. Each CreateMap call uses
        /// AutoMapper's convention mapping, which matches source and destination members by name. A
        /// member renamed on only one side is left unmapped, with no error at map time unless the
        /// configuration is validated.
        /// </summary>
        public DomainToModelMappingProfile()
        {
            // Product maps. The destination types are written as Domain.Domain.Produtos rather
            // than imported, so C# finds them by searching outward through the enclosing
            // namespaces. A Model namespace holding a type with the same simple name therefore
            // cannot make the destination ambiguous.
            CreateMap<ProdutoModel, Domain.Domain.Produtos.Produto>();
            CreateMap<ProdutoGrupoModel, Domain.Domain.Produtos.ProdutoGrupo>();
            CreateMap<EmbalagemModel, Domain.Domain.Produtos.Embalagem>();
            CreateMap<ProdutoTipoEstoqueModel, Domain.Domain.Produtos.ProdutoTipoEstoque>();
            CreateMap<ProdutoTipoModel, Domain.Domain.Produtos.ProdutoTipo>();
            CreateMap<ProdutoIrpjModel, Domain.Domain.Produtos.ProdutoIrpj>();
            // Stock, price and tax detail types each get their own map. If a ProdutoModel member
            // holds one of these Models and the Produto member of the same name holds the domain
            // type, AutoMapper uses that pair's map for the nested value. Without the pair it
            // fails with a missing map error.
            CreateMap<ProdutoEstoqueModel, Domain.Domain.Produtos.ProdutoEstoque>();
            CreateMap<ProdutoValorModel, Domain.Domain.Produtos.ProdutoValor>();
            CreateMap<ProdutoImpostoModel, Domain.Domain.Produtos.ProdutoImposto>();
            CreateMap<ProdutoIpiModel, Domain.Domain.Produtos.ProdutoIpi>();
            CreateMap<ProdutoIcmsInternoModel, Domain.Domain.Produtos.ProdutoIcmsInterno>();
            CreateMap<ProdutoIcmsExternoModel, Domain.Domain.Produtos.ProdutoIcmsExterno>();
            CreateMap<ProdutoPisModel, Domain.Domain.Produtos.ProdutoPis>();
            CreateMap<ProdutoCofinsModel, Domain.Domain.Produtos.ProdutoCofins>();
            CreateMap<ProdutoStatusIpiModel, Domain.Domain.Produtos.ProdutoStatusIpi>();
            CreateMap<ProdutoBaseReducaoTipoIpiModel, Domain.Domain.Produtos.ProdutoBaseReducaoTipoIpi>();
            CreateMap<ProdutoBaseReducaoStatusIpiModel, Domain.Domain.Produtos.ProdutoBaseReducaoStatusIpi>();
            CreateMap<ProdutoIpiTipoEmbutidoModel, Domain.Domain.Produtos.ProdutoIpiTipoEmbutido>();
            CreateMap<ProdutoBaseReducaoTipoIcmsModel, Domain.Domain.Produtos.ProdutoBaseReducaoTipoIcms>();
            CreateMap<ProdutoBaseReducaoStatusIcmsModel, Domain.Domain.Produtos.ProdutoBaseReducaoStatusIcms>();
            CreateMap<ProdutoStatusIcmsModel, Domain.Domain.Produtos.ProdutoStatusIcms>();
            CreateMap<ProdutoBaseReducaoTipoIcmsModel, Domain.Domain.Produtos.ProdutoBaseReducaoTipoIcms>();
            CreateMap<ProdutoBaseReducaoStatusIcmsModel, Domain.Domain.Produtos.ProdutoBaseReducaoStatusIcms>();
            CreateMap<ProdutoStatusIcmsModel, Domain.Domain.Produtos.ProdutoStatusIcms>();
            // Stock ledger types. Entry and packaging records are mapped separately from the
            // ledger itself. This lets nested records or collections of them convert element by
            // element when a ledger Model is mapped.
            CreateMap<ProdutoFichaEstoqueModel, Domain.Domain.Produtos.ProdutoFichaEstoque>();
            CreateMap<ProdutoFichaEstoqueEmbalagemModel, Domain.Domain.Produtos.ProdutoFichaEstoqueEmbalagem>();
            CreateMap<ProdutoFichaEstoqueNfModel, Domain.Domain.Produtos.ProdutoFichaEstoqueNf>();
            CreateMap<ProdutoEmbalagemModel, Domain.Domain.Produtos.ProdutoEmbalagem>();
            CreateMap<EmbalagemModel, Domain.Domain.Produtos.Embalagem>();
            CreateMap<IbptModel,Domain.Domain.Produtos.Ibpt>();
            CreateMap<ProdutoFichaEstoqueOrigemRegistroModel, Domain.Domain.Produtos.ProdutoFichaEstoqueOrigemRegistro>();
            CreateMap<ProdutoFichaEstoqueTipoEntradaSaidaModel, Domain.Domain.Produtos.ProdutoFichaEstoqueTipoEntradaSaida>();
            CreateMap<ProdutoFichaEstoqueTipoRegistroModel, Domain.Domain.Produtos.ProdutoFichaEstoqueTipoRegistro>();
            CreateMap<ProdutoEmbalagemTipoEntradaSaidaModel, Domain.Domain.Produtos.ProdutoEmbalagemTipoEntradaSaida>();
            CreateMap<IbptTipoModel, Domain.Domain.Produtos.IbptTipo>();

            // Customer order maps. An order and its items, invoice links, status and record type
            // are registered as separate pairs. For example, a PedidoClienteModel whose items list
            // holds three PedidoClienteItemModel objects maps to three PedidoClienteItem objects
            // through the item map.
            CreateMap<PedidoClienteModel, Domain.Domain.PedidosCliente.PedidoCliente>();
            CreateMap<PedidoClienteItemModel, Domain.Domain.PedidosCliente.PedidoClienteItem>();
            CreateMap<PedidoClienteNotaFiscalModel, Domain.Domain.PedidosCliente.PedidoClienteNotaFiscal>();
            CreateMap<PedidoClienteStatusModel, Domain.Domain.PedidosCliente.PedidoClienteStatus>();
            CreateMap<PedidoClienteTipoRegistroModel, Domain.Domain.PedidosCliente.PedidoClienteTipoRegistro>();

            // Supplier and customer maps, covering the record itself, its state registration
            // indicator, codes, addresses and accounts.
            CreateMap<FornecedorClienteModel, Domain.Domain.FornecedoresClientes.FornecedorCliente>();
            CreateMap<IndicadorInscricaoEstadualModel, Domain.Domain.FornecedoresClientes.IndicadorInscricaoEstadual>();
            CreateMap<FornecedorClienteCodigoModel, Domain.Domain.FornecedoresClientes.FornecedorClienteCodigo>();
            CreateMap<FornecedorClienteEnderecoModel, Domain.Domain.FornecedoresClientes.FornecedorClienteEndereco>();
            CreateMap<FornecedorClienteContaModel, Domain.Domain.FornecedoresClientes.FornecedorClienteConta>();

            // Office, salesperson and scale maps are single pairs with no nested Model types
            // registered alongside them.
            CreateMap<EscritorioModel, Domain.Domain.Escritorios.Escritorio>();

            CreateMap<FuncionarioVendedorModel, Domain.Domain.Funcionarios.FuncionarioVendedor>();
            CreateMap<FuncionarioVendedorTipoModel, Domain.Domain.Funcionarios.FuncionarioVendedorTipo>();

            CreateMap<BalancaModel, Domain.Domain.Balancas.Balanca>();

            // Outgoing invoice maps. The invoice, its items, installments, tax data per item, cash
            // payments and the consumer invoice and electronic tax record variants are separate
            // pairs. Mapping a full invoice Model only succeeds if each nested type it carries,
            // whose destination differs, has its pair here or in another profile.
            CreateMap<NotaFiscalSaidaModel, Domain.Domain.NotasFiscais.Saidas.NotaFiscalSaida>();
            CreateMap<NotaFiscalSaidaItemModel, Domain.Domain.NotasFiscais.Saidas.NotaFiscalSaidaItem>();
            CreateMap<NotaFiscalSaidaDuplicataModel, Domain.Domain.NotasFiscais.Saidas.NotaFiscalSaidaDuplicata>();
            CreateMap<NotaFiscalSaidaItemIbptModel, Domain.Domain.NotasFiscais.Saidas.NotaFiscalSaidaItemIbpt>();
            CreateMap<NotaFiscalSaidaPagamentoAVistaModel, Domain.Domain.NotasFiscais.Saidas.NotaFiscalSaidaPagamentoAVista>();
            CreateMap<NotaFiscalSaidaItemAnpModel, Domain.Domain.NotasFiscais.Saidas.NotaFiscalSaidaItemAnp>();
            CreateMap<NotaFiscalSaidaPagamentoAVistaTipoModel, Domain.Domain.NotasFiscais.Saidas.NotaFiscalSaidaPagamentoAVistaTipo>();
            CreateMap<NotaFiscalSaidaSituacaoModel, Domain.Domain.NotasFiscais.Saidas.NotaFiscalSaidaSituacao>();
            CreateMap<NotaFiscalSaidaPresencialCompradorModel, Domain.Domain.NotasFiscais.Saidas.NotaFiscalSaidaPresencialComprador>();
            // The tax record and consumer invoice variants each carry their own status, history,
            // emission type and tax authority status types. Each of these needs its own pair so
            // that nested values on those Models can be converted.
            CreateMap<NotaFiscalSaidaCfeModel, Domain.Domain.NotasFiscais.Saidas.NotaFiscalSaidaCfe>();
            CreateMap<NotaFiscalSaidaCfeStatusModel, Domain.Domain.NotasFiscais.Saidas.NotaFiscalSaidaCfeStatus>();
            CreateMap<NotaFiscalSaidaNfceModel, Domain.Domain.NotasFiscais.Saidas.NotaFiscalSaidaNfce>();
            CreateMap<NotaFiscalSaidaNfceHistoricoModel, Domain.Domain.NotasFiscais.Saidas.NotaFiscalSaidaNfceHistorico>();
            CreateMap<NotaFiscalSaidaNfceHistoricoTipoModel, Domain.Domain.NotasFiscais.Saidas.NotaFiscalSaidaNfceHistoricoTipo>();
            CreateMap<NotaFiscalSaidaNfceHistoricoStatusModel, Domain.Domain.NotasFiscais.Saidas.NotaFiscalSaidaNfceHistoricoStatus>();
            CreateMap<NotaFiscalSaidaNfceStatusModel, Domain.Domain.NotasFiscais.Saidas.NotaFiscalSaidaNfceStatus>();
            CreateMap<NotaFiscalSaidaNfceTipoEmissaoModel, Domain.Domain.NotasFiscais.Saidas.NotaFiscalSaidaNfceTipoEmissao>();
            CreateMap<NotaFiscalSaidaNfceStatusSefazModel, Domain.Domain.NotasFiscais.Saidas.NotaFiscalSaidaNfceStatusSefaz>();

            // Invoice manager status maps, covering the status record, its status values and its
            // types.
            CreateMap<StatusGerenciadorNotaFiscalModel, Domain.Domain.NotasFiscais.StatusGerenciadorNotaFiscal>();
            CreateMap<StatusGerenciadorNotaFiscalStatusModel, Domain.Domain.NotasFiscais.StatusGerenciadorNotaFiscalStatus>();
            CreateMap<StatusGerenciadorNotaFiscalTipoModel, Domain.Domain.NotasFiscais.StatusGerenciadorNotaFiscalTipo>();

            CreateMap<HistoricoConfiguracaoModel, Domain.Domain.Historicos.HistoricoConfiguracao>();

            // Receivables maps. Received cheques, card movements, card rates and accounts
            // receivable map into the AReceber domain namespace. Cheque, Cartao, CartaoPercentual
            // and CartaoTipoRecebimento map into the parent ContasPagarReceber namespace, so those
            // destinations differ even though the Models are all imported the same way.
            CreateMap<ChequeRecebidoStatusModel, Domain.Domain.ContasPagarReceber.AReceber.ChequeRecebidoStatus>();
            CreateMap<ChequeModel, Domain.Domain.ContasPagarReceber.Cheque>();
            CreateMap<ChequeRecebidoModel, Domain.Domain.ContasPagarReceber.AReceber.ChequeRecebido>();
            CreateMap<ChequeRecebidoHistoricoModel, Domain.Domain.ContasPagarReceber.AReceber.ChequeRecebidoHistorico>();
            CreateMap<CartaoMovimentoModel, Domain.Domain.ContasPagarReceber.AReceber.CartaoMovimento>();
            CreateMap<CartaoMovimentoItemModel, Domain.Domain.ContasPagarReceber.AReceber.CartaoMovimentoItem>();
            CreateMap<CartaoModel, Domain.Domain.ContasPagarReceber.Cartao>();
            CreateMap<CartaoPercentualModel, Domain.Domain.ContasPagarReceber.CartaoPercentual>();
            CreateMap<ContaReceberModel, Domain.Domain.ContasPagarReceber.AReceber.ContaReceber>();
            CreateMap<CartaoTipoRecebimentoModel, Domain.Domain.ContasPagarReceber.CartaoTipoRecebimento>();
            CreateMap<CartaoMovimentoTipoModel, Domain.Domain.ContasPagarReceber.AReceber.CartaoMovimentoTipo>();

            // Movement and receivable situation types are mapped like the other lookup pairs. The
            // order in which pairs are registered does not matter, because AutoMapper resolves
            // nested maps only after the whole configuration is built.
            CreateMap<CartaoMovimentoStatusModel, Domain.Domain.ContasPagarReceber.AReceber.CartaoMovimentoStatus>();
            CreateMap<ContaReceberSituacaoModel, Domain.Domain.ContasPagarReceber.AReceber.ContaReceberSituacao>();

            // Banking maps, covering banks, branches, accounts and account types. Nested branch or
            // account Models convert through these pairs whenever member names match on both
            // sides.
            CreateMap<BancoModel, Domain.Domain.Bancarios.Banco>();
            CreateMap<BancoAgenciaModel, Domain.Domain.Bancarios.BancoAgencia>();
            CreateMap<BancoContaModel, Domain.Domain.Bancarios.BancoConta>();
            CreateMap<BancoContaTipoModel, Domain.Domain.Bancarios.BancoContaTipo>();


        }
    }
}
