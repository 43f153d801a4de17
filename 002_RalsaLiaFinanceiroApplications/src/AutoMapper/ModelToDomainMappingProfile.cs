/*
 * Registers one-way AutoMapper maps from domain entity types (Produto, PedidoCliente,
 * FornecedorCliente, NotaFiscalSaida, Cheque, Cartao, ContaReceber, Banco and their related types)
 * to the like-named model types of the application layer. The profile holds no state and no logic.
 * Its constructor only records CreateMap calls, which AutoMapper reads when the profile is added
 * to a configuration. Every entry has the entity as source and the model as destination, and none
 * uses ReverseMap, so these entries only turn entities into models.
 */
using AutoMapper;
using RalsaLia.Financeiro.Applications.Models.Balancas;
using RalsaLia.Financeiro.Applications.Models.Bancarios;
using RalsaLia.Financeiro.Applications.Models.ContasPagarReceber;
using RalsaLia.Financeiro.Applications.Models.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Applications.Models.Escritorios;
using RalsaLia.Financeiro.Applications.Models.FornecedoresClientes;
using RalsaLia.Financeiro.Applications.Models.Funcionarios;
using RalsaLia.Financeiro.Applications.Models.Historicos;
using RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Applications.Models.NotasFiscais;
using RalsaLia.Financeiro.Applications.Models.PedidosCliente;
using RalsaLia.Financeiro.Applications.Models.Produtos;
using RalsaLia.Financeiro.Domain.Domain.Balancas;
using RalsaLia.Financeiro.Domain.Domain.Bancarios;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Domain.Domain.Escritorios;
using RalsaLia.Financeiro.Domain.Domain.FornecedoresClientes;
using RalsaLia.Financeiro.Domain.Domain.Funcionarios;
using RalsaLia.Financeiro.Domain.Domain.Historicos;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;
using RalsaLia.Financeiro.Domain.Domain.Produtos;

namespace RalsaLia.Financeiro.Applications.AutoMapper
{
    /// <summary>
    /// Because the class derives from Profile, a configuration can take in all these maps in one
    /// step, for example through AddProfile&lt;ModelToDomainMappingProfile&gt;(). The class has no
    /// fields, so one instance can serve any number of mappings.
    /// </summary>
    public class ModelToDomainMappingProfile : Profile
    {
        /// <summary>
        /// AutoMapper runs this constructor once when the profile is added to its configuration.
        /// Every CreateMap here matches members by name, so a model property with no same-named
        /// member on the entity stays at its default value.
        /// </summary>
        public ModelToDomainMappingProfile()
        {
            // Direction matters here. Mapper.Map<ProdutoModel>(produto) builds a model from an
            // entity. Asking for a Produto from a ProdutoModel finds no map, and AutoMapper throws
            // a missing type map error at run time.
            CreateMap<Produto, ProdutoModel>();
            CreateMap<ProdutoGrupo, ProdutoGrupoModel>();
            CreateMap<Embalagem, EmbalagemModel>();
            CreateMap<ProdutoTipoEstoque, ProdutoTipoEstoqueModel>();
            CreateMap<ProdutoTipo, ProdutoTipoModel>();
            CreateMap<ProdutoIrpj, ProdutoIrpjModel>();
            CreateMap<ProdutoEstoque, ProdutoEstoqueModel>();
            CreateMap<ProdutoValor, ProdutoValorModel>();
            // The Produto tax and status types each get their own entry. Where a Produto or
            // ProdutoImposto holds members of these types, AutoMapper maps those nested objects
            // through these entries.
            CreateMap<ProdutoImposto, ProdutoImpostoModel>();
            CreateMap<ProdutoIpi, ProdutoIpiModel>();
            CreateMap<ProdutoIcmsInterno, ProdutoIcmsInternoModel>();
            CreateMap<ProdutoIcmsExterno, ProdutoIcmsExternoModel>();
            CreateMap<ProdutoPis, ProdutoPisModel>();
            CreateMap<ProdutoCofins, ProdutoCofinsModel>();
            CreateMap<ProdutoStatusIpi, ProdutoStatusIpiModel>();
            CreateMap<ProdutoBaseReducaoTipoIpi, ProdutoBaseReducaoTipoIpiModel>();
            CreateMap<ProdutoBaseReducaoStatusIpi, ProdutoBaseReducaoStatusIpiModel>();
            CreateMap<ProdutoIpiTipoEmbutido, ProdutoIpiTipoEmbutidoModel>();
            CreateMap<ProdutoBaseReducaoTipoIcms, ProdutoBaseReducaoTipoIcmsModel>();
            CreateMap<ProdutoBaseReducaoStatusIcms, ProdutoBaseReducaoStatusIcmsModel>();
            CreateMap<ProdutoStatusIcms, ProdutoStatusIcmsModel>();
            CreateMap<ProdutoBaseReducaoTipoIcms, ProdutoBaseReducaoTipoIcmsModel>();
            CreateMap<ProdutoBaseReducaoStatusIcms, ProdutoBaseReducaoStatusIcmsModel>();
            CreateMap<ProdutoStatusIcms, ProdutoStatusIcmsModel>();
            // The order of CreateMap calls carries no meaning, because AutoMapper resolves all
            // maps only when the configuration is built.
            CreateMap<ProdutoFichaEstoque, ProdutoFichaEstoqueModel>();
            CreateMap<ProdutoFichaEstoqueEmbalagem, ProdutoFichaEstoqueEmbalagemModel>();
            CreateMap<ProdutoFichaEstoqueNf, ProdutoFichaEstoqueNfModel>();
            CreateMap<ProdutoEmbalagem, ProdutoEmbalagemModel>();
            CreateMap<Embalagem, EmbalagemModel>();
            CreateMap<Ibpt, IbptModel>();
            CreateMap<ProdutoFichaEstoqueOrigemRegistro, ProdutoFichaEstoqueOrigemRegistroModel>();
            CreateMap<ProdutoFichaEstoqueTipoEntradaSaida, ProdutoFichaEstoqueTipoEntradaSaidaModel>();
            CreateMap<ProdutoFichaEstoqueTipoRegistro, ProdutoFichaEstoqueTipoRegistroModel>();
            CreateMap<ProdutoEmbalagemTipoEntradaSaida, ProdutoEmbalagemTipoEntradaSaidaModel>();
            CreateMap<IbptTipo, IbptTipoModel>();
            // Where a PedidoCliente holds a collection of PedidoClienteItem, AutoMapper builds the
            // model collection by running each element through the item entry below. A list of
            // three items therefore yields three PedidoClienteItemModel objects.
            CreateMap<PedidoCliente, PedidoClienteModel>();
            CreateMap<PedidoClienteItem, PedidoClienteItemModel>();
            CreateMap<PedidoClienteNotaFiscal, PedidoClienteNotaFiscalModel>();
            CreateMap<PedidoClienteStatus, PedidoClienteStatusModel>();
            CreateMap<PedidoClienteTipoRegistro, PedidoClienteTipoRegistroModel>();
            // FornecedorCliente comes with its Codigo, Endereco and Conta types, so a
            // FornecedorClienteModel graph can be produced from one entity.
            CreateMap<FornecedorCliente, FornecedorClienteModel>();
            CreateMap<IndicadorInscricaoEstadual, IndicadorInscricaoEstadualModel>();
            CreateMap<FornecedorClienteCodigo, FornecedorClienteCodigoModel>();
            CreateMap<FornecedorClienteEndereco, FornecedorClienteEnderecoModel>();
            CreateMap<FornecedorClienteConta, FornecedorClienteContaModel>();
            // These entries produce the model types returned by IEscritorioAppService,
            // IFuncionarioVendedorAppService and IBalancaAppService.
            CreateMap<Escritorio, EscritorioModel>();
            CreateMap<FuncionarioVendedor, FuncionarioVendedorModel>();
            CreateMap<FuncionarioVendedorTipo, FuncionarioVendedorTipoModel>();
            CreateMap<Balanca, BalancaModel>();
            // The NotaFiscalSaida group covers the Item, Duplicata, PagamentoAVista, Situacao and
            // related types. Any of them reached from a NotaFiscalSaida needs its own entry to be
            // mapped as a nested member.
            CreateMap<NotaFiscalSaida, NotaFiscalSaidaModel>();
            CreateMap<NotaFiscalSaidaItem, NotaFiscalSaidaItemModel>();
            CreateMap<NotaFiscalSaidaDuplicata, NotaFiscalSaidaDuplicataModel>();
            CreateMap<NotaFiscalSaidaItemIbpt, NotaFiscalSaidaItemIbptModel>();
            CreateMap<NotaFiscalSaidaPagamentoAVista, NotaFiscalSaidaPagamentoAVistaModel>();
            CreateMap<NotaFiscalSaidaItemAnp, NotaFiscalSaidaItemAnpModel>();
            CreateMap<NotaFiscalSaidaPagamentoAVistaTipo, NotaFiscalSaidaPagamentoAVistaTipoModel>();
            CreateMap<NotaFiscalSaidaSituacao, NotaFiscalSaidaSituacaoModel>();
            CreateMap<NotaFiscalSaidaPresencialComprador, NotaFiscalSaidaPresencialCompradorModel>();
            // Cfe and Nfce each bring their status, historico, tipo and Sefaz status types, each
            // mapped one-to-one to a like-named model.
            CreateMap<NotaFiscalSaidaCfe, NotaFiscalSaidaCfeModel>();
            CreateMap<NotaFiscalSaidaCfeStatus, NotaFiscalSaidaCfeStatusModel>();
            CreateMap<NotaFiscalSaidaNfce, NotaFiscalSaidaNfceModel>();
            CreateMap<NotaFiscalSaidaNfceHistorico, NotaFiscalSaidaNfceHistoricoModel>();
            CreateMap<NotaFiscalSaidaNfceHistoricoTipo, NotaFiscalSaidaNfceHistoricoTipoModel>();
            CreateMap<NotaFiscalSaidaNfceHistoricoStatus, NotaFiscalSaidaNfceHistoricoStatusModel>();
            CreateMap<NotaFiscalSaidaNfceStatus, NotaFiscalSaidaNfceStatusModel>();
            CreateMap<NotaFiscalSaidaNfceTipoEmissao, NotaFiscalSaidaNfceTipoEmissaoModel>();
            CreateMap<NotaFiscalSaidaNfceStatusSefaz, NotaFiscalSaidaNfceStatusSefazModel>();
            // These three entries produce StatusGerenciadorNotaFiscalModel and its related Status
            // and Tipo models.
            CreateMap<StatusGerenciadorNotaFiscal, StatusGerenciadorNotaFiscalModel>();
            CreateMap<StatusGerenciadorNotaFiscalStatus, StatusGerenciadorNotaFiscalStatusModel>();
            CreateMap<StatusGerenciadorNotaFiscalTipo, StatusGerenciadorNotaFiscalTipoModel>();
            CreateMap<HistoricoConfiguracao, HistoricoConfiguracaoModel>();
            CreateMap<ChequeRecebidoStatus, ChequeRecebidoStatusModel>();
            CreateMap<Cheque, ChequeModel>();
            CreateMap<ChequeRecebido, ChequeRecebidoModel>();
            CreateMap<ChequeRecebidoHistorico, ChequeRecebidoHistoricoModel>();
            // The Cartao entries cover CartaoPercentual and the CartaoMovimento types, and
            // CartaoModel is what ICartaoAppService returns.
            CreateMap<CartaoMovimento, CartaoMovimentoModel>();
            CreateMap<CartaoMovimentoItem, CartaoMovimentoItemModel>();
            CreateMap<Cartao, CartaoModel>();
            CreateMap<CartaoPercentual, CartaoPercentualModel>();
            CreateMap<ContaReceber, ContaReceberModel>();
            CreateMap<CartaoTipoRecebimento, CartaoTipoRecebimentoModel>();
            CreateMap<CartaoMovimentoTipo, CartaoMovimentoTipoModel>();
            CreateMap<CartaoMovimentoStatus, CartaoMovimentoStatusModel>();
            CreateMap<ContaReceberSituacao, ContaReceberSituacaoModel>();
            // The Banco, BancoAgencia, BancoConta and BancoContaTipo entries let a BancoContaModel
            // be built, including any nested members of the other three types.
            CreateMap<Banco, BancoModel>();
            CreateMap<BancoAgencia, BancoAgenciaModel>();
            CreateMap<BancoConta, BancoContaModel>();
            CreateMap<BancoContaTipo, BancoContaTipoModel>();
        }
    }
}
