/*
 * Maps domain service interfaces and data repository interfaces to concrete classes so that a
 * Ninject kernel can build them on request. When this module is given to CompositionRoot.Wire, the
 * StandardKernel loads it, which runs Load once and registers every binding listed here. When
 * CompositionRoot.Resolve asks for a bound interface, Ninject creates the mapped class. It also
 * fills each constructor parameter whose type is bound here, so a service that takes repository
 * interfaces receives them from the second block. The IBDRepository binding is the only one that
 * passes an extra argument, which is a folder path computed while Load runs.
 */
using System.IO;
using System.Reflection;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Domain.Interfaces.Services.Financeiro;
using QuateTor.Domain.Interfaces.Services.FluxosCaixa;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.Services;
using QuateTor.Domain.Services.Pdvs;
using QuateTor.Infra.Data.Repositories;
using QuateTor.Infra.Data.Repositories.Pdvs;
using Ninject.Modules;
using QuateTor.Domain.Interfaces.Repositories.Financeiro;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Domain.Interfaces.Repositories.Sats;
using QuateTor.Domain.Interfaces.Repositories.Financeiro.Exportacao;
using QuateTor.Domain.Interfaces.Services.Emails;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Domain.Interfaces.Services.NFces;
using QuateTor.Domain.Interfaces.Services.Sats;
using QuateTor.Domain.Interfaces.Services.Terceiros;
using QuateTor.Domain.Interfaces.Repositories.Emails;
using QuateTor.Domain.Interfaces.Repositories.Terceiros;
using QuateTor.Domain.Interfaces.Services.Bancarios;
using QuateTor.Domain.Interfaces.Services.Impressoras;
using QuateTor.Domain.Interfaces.Repositories.Bancarios;
using QuateTor.Domain.Interfaces.Repositories.Impressoras;
using QuateTor.Domain.Interfaces.Repositories.Nfces;
using QuateTor.Domain.Services.Bancarios;
using QuateTor.Domain.Services.Emails;
using QuateTor.Domain.Services.Financeiro;
using QuateTor.Domain.Services.Geral;
using QuateTor.Domain.Services.Impressoras;
using QuateTor.Domain.Services.Nfces;
using QuateTor.Domain.Services.Sats;
using QuateTor.Domain.Services.Terceiros;
using QuateTor.Infra.Data.Repositories.Bancarios;
using QuateTor.Infra.Data.Repositories.Email;
using QuateTor.Infra.Data.Repositories.Financeiro;
using QuateTor.Infra.Data.Repositories.Geral;
using QuateTor.Infra.Data.Repositories.Nfces;
using QuateTor.Infra.Data.Repositories.Sats;
using QuateTor.Infra.Data.Repositories.Terceiros;
using QuateTor.Domain.Interfaces.Services.Financeiro.Exportacao;
using QuateTor.Domain.Services.Financeiro.Exportacao;
using QuateTor.Infra.Data.Repositories.Financeiro.Exportacao;

namespace QuateTor.Infra.CrossCutting.IoC
{
    /// <summary>
    /// Derives from NinjectModule, whose Bind method records each mapping into the kernel that
    /// loads this module. Load is its only member, so the class keeps no state of its own between
    /// calls.
    /// </summary>
    public class NinjectModulo : NinjectModule
    {
        /// <summary>
        /// The order of the Bind calls does not matter. A service may be listed before the
        /// repositories its constructor needs, because Ninject resolves constructor parameters only
        /// when an instance is requested, not while bindings are being registered.
        /// </summary>
        public override void Load()
        {
            //SERVICES
            Bind<IClienteService>().To<ClienteService>();
            // No scope is set on any binding, so Ninject's default transient scope applies. Every
            // Resolve, and every constructor parameter Ninject fills, gets a fresh instance, and
            // two services that take the same repository interface each receive their own object.
            Bind<IVendaItemService>().To<VendaItemService>();
            Bind<IVendaService>().To<VendaService>();
            Bind<IEmpresaService>().To<EmpresaService>();
            Bind<IOperadorService>().To<OperadorService>();
            Bind<IProdutoService>().To<ProdutoService>();
            Bind<IRegimeIssQnService>().To<RegimeIssQnService>();
            Bind<ITabelaPrecoItemService>().To<TabelaPrecoItemService>();
            Bind<ITabelaPrecoService>().To<TabelaPrecoService>();
            Bind<IFluxoCaixaService>().To<FluxoCaixaService>();
            // This interface is implemented by FormaRecebimentoService, a class not named after
            // it, while the repository block below maps IFormaPagamentoRepository to
            // FormaPagamentoRepository. Renaming or replacing either class means editing its own
            // line here.
            Bind<IFormaPagamentoService>().To<FormaRecebimentoService>();
            Bind<IPdvService>().To<PdvService>();
            Bind<IPagamentoService>().To<PagamentoService>();
            Bind<IFluxoCaixaFechamentoService>().To<FluxoCaixaFechamentoService>();
            Bind<ISatService>().To<SatService>();
            Bind<ISatMarcaService>().To<SatMarcaService>();
            Bind<ICfeService>().To<CfeService>();
            Bind<ICfeCancelamentoService>().To<CfeCancelamentoService>();
            Bind<IPdvFinanceiroService>().To<PdvFinanceiroService>();
            Bind<IProdutoFinanceiroService>().To<ProdutoFinanceiroService>();
            Bind<IEmpresaFinanceiroService>().To<EmpresaFinanceiroService>();
            Bind<IConfiguracaoExportacaoFinanceiroService>().To<ConfiguracaoExportacaoFinanceiroService>();
            Bind<IControleIntegracaoPdvService>().To<ControleIntegracaoPdvService>();
            Bind<IExportacaoPdvRemessaService>().To<ExportacaoPdvRemessaService>();
            Bind<ISatSessaoService>().To<SatSessaoService>();
            Bind<ICartaoService>().To<CartaoService>();
            Bind<ICredenciadoraCartaoService>().To<CredenciadoraCartaoService>();
            Bind<IBDService>().To<BDService>();
            Bind<IPdvConfiguracaoService>().To<PdvConfiguracaoService>();
            Bind<IVersaoBDService>().To<VersaoBDService>();
            Bind<IClienteFinanceiroService>().To<ClienteFinanceiroService>();
            Bind<IImpressoraPdvService>().To<ImpressoraPdvService>();
            Bind<IVersaoPdvService>().To<VersaoPdvService>();
            Bind<IIbptService>().To<IbptService>();
            Bind<IProdutoOrigemService>().To<ProdutoOrigemService>();
            Bind<ICsosnService>().To<CsosnService>();
            Bind<IMunicipioService>().To<MunicipioService>();
            Bind<ITabelaPrecoFinanceiroService>().To<TabelaPrecoFinanceiroService>();
            Bind<ITabelaPrecoItemFinanceiroService>().To<TabelaPrecoItemFinanceiroService>();
            Bind<IEmailConfiguracaoService>().To<EmailConfiguracaoService>();
            Bind<IEmailControleEnvioService>().To<EmailControleEnvioService>();
            Bind<IEmailDestinatarioService>().To<EmailDestinatarioService>();
            Bind<IAtualizacaoAtualizacoesService>().To<AtualizacaoAtualizacoesService>();
            Bind<ICestService>().To<CestService>();
            Bind<ICfeSincronismoFinanceiroService>().To<CfeSincronismoFinanceiroService>();
            Bind<IEmpresaRevendaService>().To<EmpresaRevendaService>();
            // The interface and class are spelled ConfiguracaoTerceios, and any reference to them
            // must use that exact spelling.
            Bind<IConfiguracaoTerceiosService>().To<ConfiguracaoTerceiosService>();
            Bind<IRegistroService>().To<RegistroService>();
            Bind<IRegistroConfirmacaoService>().To<RegistroConfirmacaoService>();
            Bind<IBalancaService>().To<BalancaService>();
            Bind<IChequeService>().To<ChequeService>();
            Bind<IBancoContaService>().To<BancoContaService>();
            Bind<ICartaoClienteService>().To<CartaoClienteService>();
            Bind<ISatMensagemErroService>().To<SatMensagemErroService>();
            Bind<INfceSincronismoFinanceiroService>().To<NfceSincronismoFinanceiroService>();
            Bind<INfceService>().To<NfceService>();
            Bind<INfceConsultaQrCodeService>().To<NfceConsultaQrCodeService>();
            Bind<INfceConfiguracaoInicialService>().To<NfceConfiguracaoInicialService>();
            Bind<IAssinaturaComercialService>().To<AssinaturaComercialService>();
            // IPacoteSistemaService has no repository binding of the same name below. Adding a
            // second Bind for an interface that is already listed gives Ninject two matching
            // bindings, and resolving that interface then throws an ActivationException rather
            // than picking one. Requesting an interface with no binding at all also throws.
            Bind<IPacoteSistemaService>().To<PacoteSistemaService>();

            //REPOSITORIES
            Bind<IClienteRepository>().To<ClienteRepository>();
            // Repository interfaces are resolved in the same way when a service constructor
            // declares them. If a line is removed from this block, nothing fails at compile time
            // or at Wire. The error appears only when a class that depends on that interface is
            // first resolved.
            Bind<IVendaItemRepository>().To<VendaItemRepository>();
            Bind<IVendaRepository>().To<VendaRepository>();
            Bind<IEmpresaRepository>().To<EmpresaRepository>();
            Bind<IOperadorRepository>().To<OperadorRepository>();
            Bind<IProdutoRepository>().To<ProdutoRepository>();
            Bind<IRegimeIssQnRepository>().To<RegimeIssQnRepository>();
            Bind<ITabelaPrecoItemRepository>().To<TabelaPrecoItemRepository>();
            Bind<ITabelaPrecoRepository>().To<TabelaPrecoRepository>();
            Bind<IFluxoCaixaRepository>().To<FluxoCaixaRepository>();
            Bind<IFormaPagamentoRepository>().To<FormaPagamentoRepository>();
            Bind<IPdvRepository>().To<PdvRepository>();
            Bind<IPagamentoRepository>().To<PagamentoRepository>();
            Bind<IFluxoCaixaFechamentoRepository>().To<FluxoCaixaFechamentoRepository>();
            Bind<ISatRepository>().To<SatRepository>();
            Bind<ISatMarcaRepository>().To<SatMarcaRepository>();
            Bind<ICfeRepository>().To<CfeRepository>();
            Bind<ICfeCancelamentoRepository>().To<CfeCancelamentoRepository>();
            Bind<IPdvFinanceiroRepository>().To<PdvFinanceiroRepository>();
            Bind<IProdutoFinanceiroRepository>().To<ProdutoFinanceiroRepository>();
            Bind<IEmpresaFinanceiroRepository>().To<EmpresaFinanceiroRepository>();
            Bind<IConfiguracaoExportacaoFinanceiroRepository>().To<ConfiguracaoExportacaoFinanceiroRepository>();
            Bind<IControleIntegracaoPdvRepository>().To<ControleIntegracaoPdvRepository>();
            Bind<IExportacaoPdvRemessaRepository>().To<ExportacaoPdvRemessaRepository>();
            Bind<ISatSessaoRepository>().To<SatSessaoRepository>();
            Bind<ICartaoRepository>().To<CartaoRepository>();
            Bind<ICredenciadoraCartaoRepository>().To<CredenciadoraCartaoRepository>();
            // The string "caminhoArquivoXml" must equal the BDRepository constructor parameter's
            // name exactly. Ninject matches constructor arguments by name, so renaming that
            // parameter makes activation fail with no compile-time error. GetExecutingAssembly is
            // the assembly containing this module, so the folder is the one holding this IoC
            // library, which is not necessarily the folder of the program that started. For
            // example, a Location of C:\App\QuateTor.Infra.CrossCutting.IoC.dll yields C:\App. The
            // path is computed once, when Load runs, and then reused for every BDRepository
            // instance the kernel creates.
            Bind<IBDRepository>().To<BDRepository>().WithConstructorArgument("caminhoArquivoXml", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            Bind<IPdvConfiguracaoRepository>().To<PdvConfiguracaoRepository>();
            // There is no matching service binding for IPdvConfiguracaoCampoRepository above. It
            // is still available to any bound class whose constructor asks for it, and to a direct
            // CompositionRoot.Resolve call.
            Bind<IPdvConfiguracaoCampoRepository>().To<PdvConfiguracaoCampoRepository>();
            Bind<IVersaoBDRepository>().To<VersaoBDRepository>();
            Bind<IClienteFinanceiroRepository>().To<ClienteFinanceiroRepository>();
            Bind<IImpressoraPdvRepository>().To<ImpressoraPdvRepository>();
            Bind<IVersaoPdvRepository>().To<VersaoPdvRepository>();
            Bind<IIbptRepository>().To<IbptRepository>();
            Bind<IProdutoOrigemRepository>().To<ProdutoOrigemRepository>();
            Bind<ICsosnRepository>().To<CsosnRepository>();
            Bind<IMunicipioRepository>().To<MunicipioRepository>();
            Bind<ITabelaPrecoFinanceiroRepository>().To<TabelaPrecoFinanceiroRepository>();
            Bind<ITabelaPrecoItemFinanceiroRepository>().To<TabelaPrecoItemFinanceiroRepository>();
            Bind<IEmailConfiguracaoRepository>().To<EmailConfiguracaoRepository>();
            Bind<IEmailControleEnvioRepository>().To<EmailControleEnvioRepository>();
            Bind<IEmailDestinatarioRepository>().To<EmailDestinatarioRepository>();
            Bind<IAtualizacaoAtualizacoesRepository>().To<AtualizacaoAtualizacoesRepository>();
            Bind<ICestRepository>().To<CestRepository>();
            Bind<ICfeSincronismoFinanceiroRepository>().To<CfeSincronismoFinanceiroRepository>();
            // IVendaPedidoRepository likewise has no service binding of its own in the block
            // above. It is reachable only through constructor injection into another bound class
            // or through a direct Resolve.
            Bind<IVendaPedidoRepository>().To<VendaPedidoRepository>();
            Bind<IEmpresaRevendaRepository>().To<EmpresaRevendaRepository>();
            Bind<IConfiguracaoTerceiosRepository>().To<ConfiguracaoTerceiosRepository>();
            Bind<IRegistroRepository>().To<RegistroRepository>();
            Bind<IRegistroConfirmacaoRepository>().To<RegistroConfirmacaoRepository>();
            Bind<IBalancaRepository>().To<BalancaRepository>();
            Bind<IChequeRepository>().To<ChequeRepository>();
            Bind<IBancoContaRepository>().To<BancoContaRepository>();
            Bind<ICartaoClienteRepository>().To<CartaoClienteRepository>();
            Bind<ISatMensagemErroRepository>().To<SatMensagemErroRepository>();
            Bind<INfceSincronismoFinanceiroRepository>().To<NfceSincronismoFinanceiroRepository>();
            Bind<INfceRepository>().To<NfceRepository>();
            Bind<INfceConsultaQrCodeRepository>().To<NfceConsultaQrCodeRepository>();
            Bind<INfceConfiguracaoInicialRepository>().To<NfceConfiguracaoInicialRepository>();
            // Load only registers how each class is to be built and constructs none of them. An
            // exception thrown by a bound class's constructor therefore surfaces at the Resolve
            // that needs that class, not when Wire creates the kernel.
            Bind<IAssinaturaComercialRepository>().To<AssinaturaComercialRepository>();
        }
    }
}
