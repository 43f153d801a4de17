/*
 * Runs a Windows Forms point-of-sale counter screen that a subclass builds on for the real
 * checkout window. The constructor resolves about fifty services into static fields and then calls
 * Inicializar. Inicializar connects the databases, logs the operator in, loads the PDV settings
 * and sets up either a SAT device (local or over a WCF service) or an NFC-e manager. A sale then
 * moves through IncluirVenda, IncluirItem (once per product), FinalizarVenda and
 * ResolverRetornoDeEnvio, with the instance fields venda, vendaItem, produtoSelecionado and
 * jaIncluiuCupom carrying the state between steps. Most settings live in static PdvConfiguracao
 * fields, so ObterConfiguracoes must run before any method that reads CampoNumerico.
 */
using Unity;
using Newtonsoft.Json;
using RalsaLia.Financeiro.Applications.Interfaces.ContasPagarReceber;
using RalsaLia.Financeiro.Applications.Interfaces.Funcionarios;
using RalsaLia.Financeiro.Applications.Interfaces.NotasFiscais;
using RalsaLia.Financeiro.Applications.Interfaces.PedidosCliente;
using RalsaLia.Financeiro.Applications.Models.ContasPagarReceber;
using QuateTor.Domain;
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Entities.Clientes;
using QuateTor.Domain.Entities.Configuracoes;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Entities.Impressoras;
using QuateTor.Domain.Entities.Nfces;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Entities.TabelasPreco;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Domain.Interfaces.Services.Bancarios;
using QuateTor.Domain.Interfaces.Services.Emails;
using QuateTor.Domain.Interfaces.Services.Financeiro;
using QuateTor.Domain.Interfaces.Services.Financeiro.Exportacao;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Domain.Interfaces.Services.Impressoras;
using QuateTor.Domain.Interfaces.Services.NFces;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.Interfaces.Services.Sats;
using QuateTor.Domain.Specification.Vendas.Vendas;
using QuateTor.Domain.Validation.Documentos;
using QuateTor.Domain.Validation.Produtos;
using QuateTor.Domain.Validation.TransmissaoSAT.Vendas;
using QuateTor.Domain.Validation.Vendas.Itens;
using QuateTor.Domain.Validation.Vendas.Vendas;
using QuateTor.Domain.ValueObjects.Calculos.Calculos;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.Criptografia;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Infra.Impressao.ValueObjects;
using QuateTor.Infra.Impressao.ValueObjects.Relatorios.Venda;
using QuateTor.Infra.Impressao.ValueObjects.Relatorios.Venda.A4;
using QuateTor.Infra.Impressao.ValueObjects.Relatorios.Venda.NFCes;
using QuateTor.Infra.Impressao.ValueObjects.Relatorios.Venda.NFCes.A4;
using QuateTor.Infra.Xml;
using QuateTor.Infra.Xml.XmlSat.ConsultarSATs;
using QuateTor.Infra.Xml.XmlSat.ConsultarStatusOperacionais;
using QuateTor.Infra.Xml.XmlSat.EnvioDadosVendas;
using QuateTor.Infra.Xml.XmlSat.Sats;
using QuateTor.Infra.Xml.XmlSat.Sats.Leituras;
using QuateTor.UI.Comum.Classes;
using QuateTor.UI.Comum.Options;
using QuateTor.UI.Comum.Views;
using QuateTor.UI.PDV.FluxosCaixa;
using QuateTor.UI.PDV.SatServService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClienteAtualizacaoServService = QuateTor.UI.PDV.ClienteAtualizacaoServService;
using SatServService = QuateTor.UI.PDV.SatServService;

namespace QuateTor.UI.PDV
{
    /// <summary>
    /// Base form for the counter screen. Subclasses supply the item grid through
    /// VinculaGridClasseHerdada and override the virtual hooks ChamarIncluirItem,
    /// ResolverVendaAberta, FinalizarVenda, SupervisorMenu, ObterCliente, LimpaCamposCliente and
    /// FuncaoCliente. Services, settings and the logged-in operator and company are static, so
    /// every instance of this form in the process shares them.
    /// </summary>
    public class FrmFrenteCaixaGenerico : Form
    {
        /// <summary>
        /// WCF client created in the constructor from the "BasicHttpBinding_IClienteServService"
        /// endpoint configuration. AlterarAtualizacaoDoSistema uses it to report the installed PDV
        /// version.
        /// </summary>
        public static QuateTor.UI.PDV.ClienteAtualizacaoServService.IClienteServService clienteAtualizacaoServService;

        /// <summary>
        /// Remote SAT client. It is created only by IniciarServicoWcf, which runs when
        /// ConfigTipoTrasmissaoSat.CampoNumerico is 2, so it stays null in local SAT mode and in
        /// NFC-e mode.
        /// </summary>
        public static SatServServiceClient satServService;

        /// <summary>
        /// Services from here down are filled once in the constructor from the composition root.
        /// Because they are static, a second form instance resolves them again and overwrites the
        /// references for every instance.
        /// </summary>
        public static IRegistroService registroService;

        public static IBDService bdService;

        public static IVendaService vendaService;

        public static IVendaItemService vendaItemService;

        public static IProdutoService produtoService;

        public static IClienteService clienteService;

        public static IEmpresaService empresaService;

        public static IOperadorService operadorService;

        public static ITabelaPrecoService tabelaPrecoService;

        public static ITabelaPrecoItemService tabelaPrecoItemService;

        public static IFluxoCaixaService fluxoCaixaService;

        public static IPdvService pdvService;

        public static IFormaPagamentoService formaPagamentoService;

        public static IPagamentoService pagamentoService;

        public static ISatService satService;

        public static ICfeService cfeService;

        public static IEmailControleEnvioService emailControleEnvioService;

        public static IPdvFinanceiroService pdvFinanceiroService;

        public static IExportacaoPdvRemessaService exportacaoPdvRemessaService;

        public static ICartaoService cartaoService;

        public static ISatSessaoService satSessaoService;

        public static IPdvConfiguracaoService pdvConfiguracaoService;

        public static IVersaoBDService versaoBDService;

        public static IImpressoraPdvService impressoraPdvService;

        public static IVersaoPdvService versaoPdvService;

        public static IAtualizacaoAtualizacoesService atualizacaoAtualizacoesService;

        public static ICfeSincronismoFinanceiroService cfeSincronismoFinanceiroService;

        public static IEmpresaRevendaService empresaRevendaService;

        public static IRegistroConfirmacaoService registroConfirmacaoService;

        public static IBalancaService balancaService;

        public static IBancoContaService bancoContaService;

        public static ICartaoClienteService cartaoClienteService;

        public static ISatMensagemErroService satMensagemErroService;

        public static INfceService _nfceService;

        public static INfceConsultaQrCodeService _nfceConsultaQrCodeService;

        public static IIbptService _ibptService;

        public static IPacoteSistemaService _pacoteSistemaService;

        public static IPedidoClienteAppService pedidoClienteAppService;

        public static IFuncionarioVendedorAppService funcionarioVendedorAppService;

        public static ICartaoAppService cartaoAppService;

        public static IStatusGerenciadorNotaFiscalAppService statusGerenciadorNotaFiscalAppService;

        /// <summary>
        /// True when the registration has AplicacaoId 0. ResolverRegistroDemonstracao then limits
        /// use by the age and the count of stored sales.
        /// </summary>
        public bool sistemaEhDemostracao;

        public bool sistemaEstaExpirado;

        /// <summary>
        /// Set only by VerificarNoFinanceiroSeExisteCartaoCadastrado. The name suggests the payment
        /// step reads it to decide whether to show the customer-card screen.
        /// </summary>
        public static bool visualizarTelaDeCartaoClienteNoPagamento = false;

        /// <summary>
        /// Folder of the running executable. The helper-program launchers and the update reader
        /// look for files here.
        /// </summary>
        public static string CaminhoAplicacao;

        /// <summary>
        /// Printer built by ConfigurarImpressora. When it stays null, thermal printing and the
        /// paper checks return without doing anything.
        /// </summary>
        public static IImpressora impressoraConfigurada;

        /// <summary>
        /// First SAT row read from the SAT database, loaded only in SAT mode when the transmission
        /// setting is not 2. Local SAT calls need its TipoChamadaDll and SatConfiguracao.
        /// </summary>
        public static Sat sat;

        /// <summary>
        /// Setting whose CampoNumerico picks the SAT route. 1 sends locally through
        /// EnviaDadosVenda; 2 goes through satServService. TransmitirVendaParaSat treats any value
        /// other than 1 as the remote route.
        /// </summary>
        public static PdvConfiguracao ConfigTipoTrasmissaoSat;

        public static PdvConfiguracao ConfigUtilizarCodigoBarras;

        public static PdvConfiguracao ConfigUtilizaFinanceiro;

        public static PdvConfiguracao ConfigImprimeVendaA4;

        public static PdvConfiguracao ConfigImprimeCancelamentoVendaA4;

        public static PdvConfiguracao ConfigEhServidorPDV;

        public static PdvConfiguracao ConfigEhUtilizadoPorTerceiros;

        public static PdvConfiguracao ConfigUsarLiberarAlterarVendaDePDV;

        public static PdvConfiguracao ConfigSincronizarFinanceiro;

        public static PdvConfiguracao ConfigImpressaoEcologica;

        public static PdvConfiguracao ConfigFluxoCaixaAutomatico;

        public static PdvConfiguracao ConfigIniciarCursorDiretoCampoProduto;

        /// <summary>
        /// All current settings of the logged-in company. ObterConfiguracoes reads each Config
        /// field from it by PdvConfiguracaoCampoId, taking the last match.
        /// </summary>
        public static IEnumerable<PdvConfiguracao> pdvConfiguracoes;

        /// <summary>
        /// Parsed from setting 14. It controls how a product is shown in txtProduto and is sent
        /// along with every SAT transmission.
        /// </summary>
        public static EnumVisualizarProduto visualizaCodigoReferenciaBarras;

        /// <summary>
        /// Parsed from setting 15. It tells ProdutoPesquisa which code the typed value is matched
        /// against.
        /// </summary>
        public static EnumProdutoPesquisa pesquisarCodigoReferenciaBarras;

        public static Balanca balanca;

        public static Registro registroLogado;

        /// <summary>
        /// Filled by ResolverStatusGerenciador from the NFC-e row of the financial status service.
        /// PreencheRodaPe and EscreverMensagemNfceOk read it.
        /// </summary>
        public static EnumStatusGerenciador statusGerenciador;

        /// <summary>
        /// Starts as an empty Operador, so reads made before Logar do not hit null. Logar replaces
        /// it, or ends the process when the login fails.
        /// </summary>
        public static Operador operadorLogado = new Operador();

        public static Empresa EmpresaLogada;

        public static Pdv pdv;

        /// <summary>
        /// SAT layout version text set by StatusOperacionalSat from the device's VerLayout. It is
        /// empty until that runs and is passed to every SAT transmission.
        /// </summary>
        public static string versaoLayout = "";

        /// <summary>
        /// Expiry text "month/year" built by ResolverRegistro from the decrypted registration
        /// number, for example "12/2025".
        /// </summary>
        public static string dataExpiracao = "";

        protected Produto produtoSelecionado;

        /// <summary>
        /// Sale being built. PrepararNovaVenda replaces it with a blank Venda, and IncluirVenda
        /// replaces it with the persisted copy returned by vendaService.Incluir.
        /// </summary>
        protected Venda venda;

        /// <summary>
        /// Item being edited. PrepararNovoItem creates it, ItemAtual copies the screen values into
        /// it, and IncluirItem finishes, persists and adds it to venda.Itens.
        /// </summary>
        protected VendaItem vendaItem;

        protected List<Pagamento> pagamentos;

        protected IEnumerable<FormaPagamento> formasPagamento;

        protected IEnumerable<Cartao> cartoes;

        protected Operador vendedorSelecionado;

        /// <summary>
        /// Item grid owned by the subclass and handed in through VinculaGridClasseHerdada. Every
        /// grid helper and LimpaTelaGeral dereference it, so the subclass must link it before those
        /// run.
        /// </summary>
        protected DataGridView dgvItens;

        /// <summary>
        /// Customer chosen for the receipt. It is static, so it survives LimpaTelaGeral and flows
        /// into the next IncluirVenda unless something resets it.
        /// </summary>
        protected static Cliente clienteCupom;

        /// <summary>
        /// True once the sale header has been persisted without validation errors. It blocks a
        /// second IncluirVenda and the supervisor menu, it enables cancellations, and it returns to
        /// false after a successful transmission or a cancelled sale.
        /// </summary>
        protected bool jaIncluiuCupom;

        protected bool fecharPDV;

        protected bool cancelandoCupom;

        /// <summary>
        /// Set by FuncaoCancelarItem after CancelaItemAtual cleared it, so the subclass's key
        /// handling can tell that the next entry picks an item to cancel.
        /// </summary>
        protected bool cancelandoItem;

        protected bool trocarCliente;

        protected bool trocarOperador;

        protected bool trocaConsumidorCpf;

        protected bool consumidorMesmoCpf;

        protected bool baixandoVendaPedido;

        public bool bancoDeDadosContabilFinanceiroEstaAcessivel;

        /// <summary>
        /// Set when an NFC-e transmission could not be finished. The next FinalizarVenda then skips
        /// the payment screen and reuses the previous frmPagamento, which must still exist.
        /// </summary>
        public bool transmitirNovamenteNfce;

        protected CalculoImposto calculo;

        protected VendaDevePossuirValorTotalMenorIgualValorEspecificadoSpecification vendaDevePossuirValorTotalMenorIgualValorEspecificadoSpecification;

        public static NfceConsultaQrCode nfceConsultaQrCode;

        /// <summary>
        /// Working date. It starts as today's local date and StatusOperacionalSat overwrites it
        /// with the SAT device's clock, which affects the demo-period check and the registration
        /// expiry check.
        /// </summary>
        public DateTime dataSistema = DateTime.Now.Date;

        private FrmLogin frmLogin;

        protected FrmPagamento frmPagamento;

        protected FrmConfiguracaoFrenteCaixa frmConfiguracaoFrenteCaixa;

        private FrmProdutoPesquisa frmProdutoPesquisa;

        private FrmClientePesquisa frmClientePesquisa;

        private FrmSupervisorMenu frmSupervisorMenu;

        private QuateTor.UI.Comum.Views.FrmCfeSincronismoFinanceiro frmCfeSincronismoFinanceiro;

        private QuateTor.UI.Comum.Views.FrmNFCeSincronismoFinanceiro frmNfceSincronismoFinanceiro;

        private FrmPedidoClienteImportacao frmPedidoClienteImportacao;

        private FrmStatusOperacionalSat frmStatusOperacionalSat;

        private FrmStatusErroNFCE frmStatusErroNFCE;

        private FrmTroco frmTroco;

        private QuateTor.UI.Comum.Views.FrmBD frmBD;

        private FrmFluxoCaixaAbertura frmFluxoCaixaAbertura;

        protected FrmLogImportacao frmLogImportacao;

        private IContainer components;

        public Label lblStatusRetaguarda;

        public Label lblStatusSat;

        public Label lblVersao;

        public Label lblHora;

        public Label lblDate;

        public Label lblOperadorLogado;

        public Label lblCaixa;

        public Label lblMensagemInformativa;

        public Label label5;

        public PictureBox pbxImagemPropaganda;

        public SisPrimeComponentes.SisTextBoxDecimal txtQuantidade;

        /// <summary>
        /// Holders for the two description lines, filled by ObterDescricaoAtual and written back by
        /// PreencherDescricaoAnterior around a temporary message.
        /// </summary>
        public string desc1 = "";

        public string desc2 = "";

        public Label lblDescricao1;

        public Label lblPedidos;

        public Label label4;

        public TextBox txtConsumidorCpfCnpj;

        public Label lblDescricao2;

        public GroupBox gbxConsumidorCpfCnpj;

        public Label txtValorTotalVenda;

        public ComboBox cmbOperador;

        public Label txtNomeCliente;

        public TextBox txtCliente;

        public SisPrimeComponentes.SisTextBox txtProduto;

        public Label label2;

        public Label label3;

        public Label label6;

        public Label label7;

        public Label label8;

        public Label label9;

        public SisPrimeComponentes.SisTextBoxDecimal txtDescontoReal;

        public SisPrimeComponentes.SisTextBoxDecimal txtDescontoPercentual;

        public SisPrimeComponentes.SisTextBoxDecimal txtValorUnitario;

        public SisPrimeComponentes.SisComboBox cmbTabelaPreco;

        public TextBox txtValorItem;

        public PictureBox pbxImagemFundo;

        public Label lblPacote;

        /// <summary>
        /// Order matters. The core services resolved here are used by InitializeComponent's caller
        /// chain, BancoDados.PreencherBds loads the stored connection list before Inicializar
        /// checks the databases, and Inicializar exits the process on any failure. The financial
        /// application services come from a separate Unity container.
        /// </summary>
        public FrmFrenteCaixaGenerico()
        {
			// Path.Combine with a single element returns that element unchanged, so this is just
			// the executable's folder.
			FrmFrenteCaixaGenerico.CaminhoAplicacao = Path.Combine(new string[]
			{
				Path.GetDirectoryName(Application.ExecutablePath)
			});
			FrmFrenteCaixaGenerico.clienteAtualizacaoServService = new QuateTor.UI.PDV.ClienteAtualizacaoServService.ClienteServServiceClient("BasicHttpBinding_IClienteServService");
			FrmFrenteCaixaGenerico.registroService = CompositionRoot.Resolve<IRegistroService>();
			FrmFrenteCaixaGenerico.bdService = CompositionRoot.Resolve<IBDService>();
			FrmFrenteCaixaGenerico.cfeSincronismoFinanceiroService = CompositionRoot.Resolve<ICfeSincronismoFinanceiroService>();
			// Raises the WCF message size limits before the remaining services are resolved. It
			// works on a locally built SatServServiceClient.
			this.MaximizaQuantidadesDadosAcessoRemoto();
			FrmFrenteCaixaGenerico.vendaService = CompositionRoot.Resolve<IVendaService>();
			FrmFrenteCaixaGenerico.vendaItemService = CompositionRoot.Resolve<IVendaItemService>();
			FrmFrenteCaixaGenerico.produtoService = CompositionRoot.Resolve<IProdutoService>();
			FrmFrenteCaixaGenerico.clienteService = CompositionRoot.Resolve<IClienteService>();
			FrmFrenteCaixaGenerico.empresaService = CompositionRoot.Resolve<IEmpresaService>();
			FrmFrenteCaixaGenerico.operadorService = CompositionRoot.Resolve<IOperadorService>();
			FrmFrenteCaixaGenerico.tabelaPrecoService = CompositionRoot.Resolve<ITabelaPrecoService>();
			FrmFrenteCaixaGenerico.tabelaPrecoItemService = CompositionRoot.Resolve<ITabelaPrecoItemService>();
			FrmFrenteCaixaGenerico.fluxoCaixaService = CompositionRoot.Resolve<IFluxoCaixaService>();
			FrmFrenteCaixaGenerico.pdvService = CompositionRoot.Resolve<IPdvService>();
			FrmFrenteCaixaGenerico.formaPagamentoService = CompositionRoot.Resolve<IFormaPagamentoService>();
			FrmFrenteCaixaGenerico.pagamentoService = CompositionRoot.Resolve<IPagamentoService>();
			FrmFrenteCaixaGenerico.satService = CompositionRoot.Resolve<ISatService>();
			FrmFrenteCaixaGenerico.cfeService = CompositionRoot.Resolve<ICfeService>();
			FrmFrenteCaixaGenerico.emailControleEnvioService = CompositionRoot.Resolve<IEmailControleEnvioService>();
			FrmFrenteCaixaGenerico.pdvFinanceiroService = CompositionRoot.Resolve<IPdvFinanceiroService>();
			FrmFrenteCaixaGenerico.exportacaoPdvRemessaService = CompositionRoot.Resolve<IExportacaoPdvRemessaService>();
			FrmFrenteCaixaGenerico.cartaoService = CompositionRoot.Resolve<ICartaoService>();
			FrmFrenteCaixaGenerico.satSessaoService = CompositionRoot.Resolve<ISatSessaoService>();
			FrmFrenteCaixaGenerico.pdvConfiguracaoService = CompositionRoot.Resolve<IPdvConfiguracaoService>();
			FrmFrenteCaixaGenerico.versaoBDService = CompositionRoot.Resolve<IVersaoBDService>();
			FrmFrenteCaixaGenerico.impressoraPdvService = CompositionRoot.Resolve<IImpressoraPdvService>();
			FrmFrenteCaixaGenerico.versaoPdvService = CompositionRoot.Resolve<IVersaoPdvService>();
			FrmFrenteCaixaGenerico.atualizacaoAtualizacoesService = CompositionRoot.Resolve<IAtualizacaoAtualizacoesService>();
			FrmFrenteCaixaGenerico.empresaRevendaService = CompositionRoot.Resolve<IEmpresaRevendaService>();
			FrmFrenteCaixaGenerico.registroConfirmacaoService = CompositionRoot.Resolve<IRegistroConfirmacaoService>();
			FrmFrenteCaixaGenerico.balancaService = CompositionRoot.Resolve<IBalancaService>();
			FrmFrenteCaixaGenerico.cartaoClienteService = CompositionRoot.Resolve<ICartaoClienteService>();
			FrmFrenteCaixaGenerico.bancoContaService = CompositionRoot.Resolve<IBancoContaService>();
			FrmFrenteCaixaGenerico.satMensagemErroService = CompositionRoot.Resolve<ISatMensagemErroService>();
			FrmFrenteCaixaGenerico._nfceService = CompositionRoot.Resolve<INfceService>();
			FrmFrenteCaixaGenerico._nfceConsultaQrCodeService = CompositionRoot.Resolve<INfceConsultaQrCodeService>();
			FrmFrenteCaixaGenerico._ibptService = CompositionRoot.Resolve<IIbptService>();
			FrmFrenteCaixaGenerico._pacoteSistemaService = CompositionRoot.Resolve<IPacoteSistemaService>();
			// These four come from the shared Unity container and not from CompositionRoot. That
			// container must be configured before this form is built.
			FrmFrenteCaixaGenerico.pedidoClienteAppService = QuateTor.UI.Comum.Classes.StartUnity.container.Resolve<IPedidoClienteAppService>(new Unity.Resolution.ResolverOverride[0]);
			FrmFrenteCaixaGenerico.funcionarioVendedorAppService = QuateTor.UI.Comum.Classes.StartUnity.container.Resolve<IFuncionarioVendedorAppService>(new Unity.Resolution.ResolverOverride[0]);
			FrmFrenteCaixaGenerico.cartaoAppService = QuateTor.UI.Comum.Classes.StartUnity.container.Resolve<ICartaoAppService>(new Unity.Resolution.ResolverOverride[0]);
			FrmFrenteCaixaGenerico.statusGerenciadorNotaFiscalAppService = QuateTor.UI.Comum.Classes.StartUnity.container.Resolve<IStatusGerenciadorNotaFiscalAppService>(new Unity.Resolution.ResolverOverride[0]);
			// The controls must exist before Inicializar, because its steps write to lblPedidos,
			// lblPacote, pbxImagemPropaganda and the description labels.
			this.InitializeComponent();
			QuateTor.Domain.ValueObjects.Geral.BancoDados.PreencherBds(FrmFrenteCaixaGenerico.bdService.ObterTodos());
			this.Inicializar();
		}

		/// <summary>
		/// Startup sequence. The registration file and databases come first, then login, which sets
		/// EmpresaLogada. Settings are read after login because they are filtered by company. The
		/// later steps read those settings. Any exception escaping a step is written to the error
		/// log and the process exits with code 0, so a missing setting row ends the program here.
		/// </summary>
		public void Inicializar()
		{
			try
			{
				this.LerArquivoEmpresaRevenda();
				this.ConfigurarBancosDeDados();
				this.AtualizarVersaoBancoDadosArquivo();
				this.AtualizarVersaoBancoDadosPDV();
				// Everything below depends on EmpresaLogada and operadorLogado, which only a
				// successful login sets. A failed login exits instead of returning.
				this.Logar();
				new NcmValidation(FrmFrenteCaixaGenerico._ibptService, null);
				this.ObterConfiguracoes();
				// Also points the shared Firebird connection at the financial database when that
				// is in use. TransmitirParaGerenciadorNFCe relies on that connection.
				this.bancoDeDadosContabilFinanceiroEstaAcessivel = this.ExisteBancoDadosFinanceiro();
				this.ConfigurarBancoDadosSat();
				this.ConfigurarBancoDadosNfce();
				this.ResolverLogo();
				// Setting value 2 means the SAT is reached through the remote service. Otherwise
				// the local SAT database is upgraded and its first SAT row is loaded, but only
				// when the company transmits by SAT.
				if (FrmFrenteCaixaGenerico.ConfigTipoTrasmissaoSat.CampoNumerico == 2m)
				{
					this.IniciarServicoWcf();
				}
				else if (FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.Sat)
				{
					this.AtualizarVersaoBancoDadosSAT();
					FrmFrenteCaixaGenerico.sat = FrmFrenteCaixaGenerico.satService.ObterTodos().FirstOrDefault<Sat>();
				}
				// Builds the CFe or NFC-e synchronisation form that later methods such as
				// ValidarProdutoSemEstoque, TransmitirParaGerenciadorNFCe and
				// ResolverRetornoDeEnvio call into.
				this.ResolveSincronismo();
				this.AtualizarSistema();
				// Takes the first PDV row. PrepararNovaVenda and PreencheRodaPe dereference it.
				FrmFrenteCaixaGenerico.pdv = FrmFrenteCaixaGenerico.pdvService.ObterTodos().FirstOrDefault<Pdv>();
				this.vendaDevePossuirValorTotalMenorIgualValorEspecificadoSpecification = new VendaDevePossuirValorTotalMenorIgualValorEspecificadoSpecification();
				this.ConfigurarImpressora();
				FrmFrenteCaixaGenerico.balanca = FrmFrenteCaixaGenerico.balancaService.ObterTodos().FirstOrDefault<Balanca>();
				this.VisualizarPacote();
			}
			catch (Exception e)
			{
				new LogErro(new List<string>
				{
					e.ToString()
				}).Salvar();
				Environment.Exit(0);
			}
		}

		/// <summary>
		/// Loads the reseller data from the program folder into the EmpresaRevendaAtual holder. The
		/// holder is untouched when the file yields null. ResolverRegistro later shows the
		/// reseller's name and phone from it.
		/// </summary>
		public void LerArquivoEmpresaRevenda()
		{
			EmpresaRevenda empresaRevenda = FrmFrenteCaixaGenerico.empresaRevendaService.Ler(FrmFrenteCaixaGenerico.CaminhoAplicacao);
			if (empresaRevenda != null)
			{
				EmpresaRevendaAtual.PreencherEmpresaRevenda(empresaRevenda);
			}
		}

		/// <summary>
		/// Compares the installed PDV version with the "PDV" entry on the update server. When the
		/// server is newer, the user must confirm; the installer is put under the Instalacoes
		/// folder, the external integrator program is closed, the installer is started and the
		/// process exits. Any exception here is swallowed and startup continues.
		/// </summary>
		public void AtualizarSistema()
		{
			try
			{
				// Switches the service into a mode where the lookup below only reads the record.
				// DefinirGerarArquivo later switches it to produce the installer file.
				FrmFrenteCaixaGenerico.atualizacaoAtualizacoesService.DefinirNaoGerarArquivo();
				AtualizacaoAtualizacoes atualizacaoAtualizacoes = FrmFrenteCaixaGenerico.atualizacaoAtualizacoesService.ObterPorNomeAtualizacao("PDV");
				QuateTor.Domain.Entities.Geral.BancoDados.VersaoPdv versaoPdv = FrmFrenteCaixaGenerico.versaoPdvService.ObterVersaoPdv();
				// First run against this server: registers the installed version as the current
				// one, so the comparison below finds no newer version.
				if (atualizacaoAtualizacoes == null)
				{
					atualizacaoAtualizacoes = new AtualizacaoAtualizacoes
					{
						NomeAtualizacao = "PDV",
						VersaoAtualizacao = versaoPdv.Versao,
						NomeMaquinaDownload = FrmFrenteCaixaGenerico.EmpresaLogada.ChaveRegistroIndividual
					};
					FrmFrenteCaixaGenerico.atualizacaoAtualizacoesService.Incluir(atualizacaoAtualizacoes);
				}
				// Numeric comparison, so a server version of 10 is newer than 9 even though "10"
				// sorts before "9" as text.
				if (atualizacaoAtualizacoes.VersaoAtualizacaoNumerico > versaoPdv.VersaoNumerica)
				{
					// Declining the prompt ends the program instead of running an outdated
					// version.
					if (!MensagemTelaWindowsForms.Confirmacao(string.Format("{0}\n\n", atualizacaoAtualizacoes.NomeAtualizacao) + string.Format("A versão do {0} instalada ({1}) é mais antiga que a versão do servidor ({2}).\n\n", atualizacaoAtualizacoes.NomeAtualizacao, versaoPdv.Versao, atualizacaoAtualizacoes.VersaoAtualizacao) + "A aplicação irá atualizar automaticamente, mas para isso será necessário fechar todas as aplicações abertas.\n\nFeche todas as aplicações e clique em Sim para atualizar."))
					{
						Environment.Exit(0);
					}
					// Installer path built from name and version, for example PDV with version
					// 1.2.3 gives Instalacoes\PDV-Atualizacao-1.2.3.exe under the program folder.
					string text = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Instalacoes", string.Format("{0}-Atualizacao-{1}.exe", atualizacaoAtualizacoes.NomeAtualizacao, atualizacaoAtualizacoes.VersaoAtualizacao));
					if (!File.Exists(text))
					{
						if (!Directory.Exists(Path.GetDirectoryName(text)))
						{
							Directory.CreateDirectory(Path.GetDirectoryName(text));
						}
						// In file-generating mode, the lookup is expected to leave the installer
						// in the program folder. The MoveTo below then moves it into Instalacoes,
						// and throws into the silent catch when it is not there.
						FrmFrenteCaixaGenerico.atualizacaoAtualizacoesService.DefinirGerarArquivo();
						FrmFrenteCaixaGenerico.atualizacaoAtualizacoesService.ObterPorNomeAtualizacao(atualizacaoAtualizacoes.NomeAtualizacao);
						FileInfo fileInfo = new FileInfo(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Path.GetFileName(text)));
						fileInfo.MoveTo(text);
					}
					// Closes the integrator process before the installer runs, as the prompt asks
					// the user to close other applications.
					ProgramaTerceiros.FecharProgramaDireto("Integrador Financeiro");
					if (File.Exists(text))
					{
						Process.Start(text);
					}
					Environment.Exit(0);
				}
				else
				{
					// Up to date: reports the installed version to the update service without
					// waiting for the reply.
					this.AlterarAtualizacaoDoSistema(versaoPdv.Versao);
				}
			}
			catch (Exception)
			{
			}
		}

		public void ObterDadosRegistro()
		{
			FrmFrenteCaixaGenerico.registroLogado = FrmFrenteCaixaGenerico.registroService.ObterRegitro();
		}

		/// <summary>
		/// Non-zero AplicacaoId means a registered copy. The decrypted number is read by position:
		/// two characters and four characters give the expiry period, and the rest must equal the
		/// id computed from the company's identifiers and the application name. Example: decrypted
		/// "122025987654" gives 12, 2025, dataExpiracao "12/2025" and 987654 compared with the
		/// generated id.
		/// </summary>
		public void ResolverRegistro()
		{
			this.sistemaEhDemostracao = (FrmFrenteCaixaGenerico.registroLogado.AplicacaoId == 0);
			if (this.sistemaEhDemostracao)
			{
				this.ResolverRegistroDemonstracao();
				return;
			}
			string text = ClProtecaoZenroren.Protecao.decriptaZenroren(FrmFrenteCaixaGenerico.registroLogado.NumeroRegistro);
			int num = int.Parse(text.Substring(0, 2));
			int num2 = int.Parse(text.Substring(2, 4));
			FrmFrenteCaixaGenerico.dataExpiracao = string.Format("{0}/{1}", num, num2);
			int num3 = int.Parse(text.Substring(6));
			// The id does not match this company, so the program shows the reseller's contact and
			// exits.
			if (ClProtecaoZenroren.Protecao.geraID(FrmFrenteCaixaGenerico.EmpresaLogada.ZenrorenId, FrmFrenteCaixaGenerico.EmpresaLogada.ZenrorenClienteId, FrmFrenteCaixaGenerico.EmpresaLogada.NomeFantasia, AplicacaoPDVSAT.Nome) != num3)
			{
				EmpresaRevenda empresaRevenda = EmpresaRevendaAtual.ObterEmpresaRevenda();
				MessageBox.Show(string.Format("Registro Inválido, favor ligar: {0} - {1}", empresaRevenda.RazaoSocial, empresaRevenda.Telefone2));
				this.sistemaEhDemostracao = true;
				Environment.Exit(0);
			}
			// The expiry form receives the last day of the decoded month as the deadline. When it
			// asks for manual registration, the registration form is shown and the program exits
			// afterwards whatever the outcome.
			if (new FrmMensagemExpirando(FrmFrenteCaixaGenerico.registroService, FrmFrenteCaixaGenerico.registroConfirmacaoService, FrmFrenteCaixaGenerico.EmpresaLogada, this.dataSistema, Data.ObterDataDoUltimoDiadoMes(num, num2), FrmFrenteCaixaGenerico.operadorLogado).RegistrarManualmente())
			{
				new FrmRegistroManual(FrmFrenteCaixaGenerico.EmpresaLogada).ShowDialog();
				Environment.Exit(0);
			}
			this.FuncaoCliente(true);
		}

		/// <summary>
		/// Demo limits use the stored sales. Once the first sale returned is more than 30 days
		/// older than dataSistema, or once 30 or more sales exist, the program warns and exits.
		/// Example: 12 sales with the first one 31 days old exits; 30 sales with the first one 5
		/// days old also exits.
		/// </summary>
		public void ResolverRegistroDemonstracao()
		{
			if (!this.sistemaEhDemostracao)
			{
				return;
			}
			IEnumerable<Venda> enumerable = FrmFrenteCaixaGenerico.vendaService.ObterTodos();
			if (enumerable.Count<Venda>() > 0)
			{
				Venda venda = enumerable.FirstOrDefault<Venda>();
				DateTime date = this.dataSistema.Date;
				// Only TotalDays over 30 exits, so a sale exactly 30 days old still passes.
				if (date.Subtract(venda.DataEmissao.Date).TotalDays > 30.0)
				{
					MensagemTelaWindowsForms.Alerta("Registro Desmostração!\n\nO sistema ainda não foi Registrado!\nA quantidade máxima de dias para testes são de 30 dias, essa quantidade já foi atingida!\nEntre em contato com seu revendedor para regularizar o sistema.\n\n O sistema será fechado!");
					Environment.Exit(0);
				}
				else if (enumerable.Count<Venda>() > 29)
				{
					MensagemTelaWindowsForms.Alerta("Registro Desmostração!\n\nO sistema ainda não foi Registrado!\nA quantidade máxima de registros como Demonstração já foi atingida!\nEntre em contato com seu revendedor para regularizar o sistema.\n\n O sistema será fechado!");
					Environment.Exit(0);
				}
			}
		}

		/// <summary>
		/// Fire-and-forget call. The caller does not wait, and failures such as an unreachable
		/// server are ignored.
		/// </summary>
		public async void AlterarAtualizacaoDoSistema(string versao)
		{
			try
			{
				await FrmFrenteCaixaGenerico.clienteAtualizacaoServService.AlterarAtualizacaoDoSistemaAsync(versao, FrmFrenteCaixaGenerico.EmpresaLogada.ChaveRegistroIndividual, Cripitrografia.PasswordWebService);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Leaves early only when the financial system is off and synchronisation is on. In every
		/// other combination it builds the synchronisation form matching the transmission type,
		/// shows the F8 orders hint and colours the back-office status label.
		/// </summary>
		public void ResolveSincronismo()
		{
			if (FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro.CampoNumerico == 0m && FrmFrenteCaixaGenerico.ConfigSincronizarFinanceiro.CampoNumerico == 1m)
			{
				return;
			}
			if (FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.Sat)
			{
				this.frmCfeSincronismoFinanceiro = new QuateTor.UI.Comum.Views.FrmCfeSincronismoFinanceiro();
			}
			else
			{
				this.frmNfceSincronismoFinanceiro = new QuateTor.UI.Comum.Views.FrmNFCeSincronismoFinanceiro();
			}
			this.lblPedidos.Visible = true;
			this.lblPedidos.Refresh();
			this.ExisteSincronismoComErro();
		}

		/// <summary>
		/// Shows the company's logo file, when one is configured, in the advert picture box.
		/// </summary>
		public void ResolverLogo()
		{
			if (!string.IsNullOrEmpty(FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.Logo))
			{
				this.pbxImagemPropaganda.ImageLocation = FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.Logo;
			}
		}

		/// <summary>
		/// Starts the online updater next to the executable, only when the financial system is in
		/// use and the file exists.
		/// </summary>
		public void ResolverChamadaDeAtualizadorOnline()
		{
			string directoryName = Path.GetDirectoryName(Application.ExecutablePath);
			if (FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro.CampoNumerico == 0m)
			{
				return;
			}
			string text = Path.Combine(directoryName, "ZenrorenAtualizadorOnline.exe");
			if (File.Exists(text))
			{
				Process.Start(text);
			}
		}

		/// <summary>
		/// A failed PDV database upgrade ends the program after showing the error, since later
		/// steps read PDV tables.
		/// </summary>
		public void AtualizarVersaoBancoDadosPDV()
		{
			try
			{
				FrmFrenteCaixaGenerico.versaoBDService.AtualizarBancoDeDadosPDV();
			}
			catch (Exception e)
			{
				MensagemTelaWindowsForms.Erro(e.Message);
				Environment.Exit(0);
			}
		}

		/// <summary>
		/// Same rule as the PDV upgrade: failure ends the program.
		/// </summary>
		public void AtualizarVersaoBancoDadosArquivo()
		{
			try
			{
				FrmFrenteCaixaGenerico.versaoBDService.AtualizarBancoDeDadosArquivos();
			}
			catch (Exception e)
			{
				MensagemTelaWindowsForms.Erro(e.Message);
				Environment.Exit(0);
			}
		}

		/// <summary>
		/// Unlike the PDV and file upgrades, a SAT upgrade failure only shows the error and startup
		/// goes on.
		/// </summary>
		public void AtualizarVersaoBancoDadosSAT()
		{
			try
			{
				FrmFrenteCaixaGenerico.versaoBDService.AtualizarBancoDeDadosSAT();
			}
			catch (Exception e)
			{
				MensagemTelaWindowsForms.Erro(e.Message);
			}
		}

		/// <summary>
		/// Runs the data import when either the financial system or third-party use is switched on.
		/// It shows a wait message while FrmLogImportacao.Importar works. Errors become a warning
		/// and do not stop the caller.
		/// </summary>
		public void AtualizarTabela()
		{
			try
			{
				if (FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro.CampoNumerico != 0m || FrmFrenteCaixaGenerico.ConfigEhUtilizadoPorTerceiros.CampoNumerico != 0m)
				{
					this.EscreveDescricao("Atualizando Banco dados", "Por favor aguarde!");
					this.frmLogImportacao = new FrmLogImportacao(FrmFrenteCaixaGenerico.pdv, FrmFrenteCaixaGenerico.EmpresaLogada);
					this.frmLogImportacao.Importar();
					this.EscreveDescricao("", "");
				}
			}
			catch (Exception e)
			{
				MensagemTelaWindowsForms.Alerta(e.Message);
			}
		}

		/// <summary>
		/// Shows the login form modally. Only an operator with a positive OperadorId is accepted;
		/// otherwise the program exits. The operator's own company becomes EmpresaLogada.
		/// </summary>
		public void Logar()
		{
			this.frmLogin = new FrmLogin();
			ConfiguraComponenteView.OpenFormRetorno(this.frmLogin);
			if (this.frmLogin.operadorLogado != null && this.frmLogin.operadorLogado.OperadorId > 0L)
			{
				FrmFrenteCaixaGenerico.operadorLogado = this.frmLogin.operadorLogado;
				FrmFrenteCaixaGenerico.EmpresaLogada = FrmFrenteCaixaGenerico.operadorLogado.Empresa;
				return;
			}
			Environment.Exit(0);
		}

		/// <summary>
		/// Reads the service configuration XML from the program folder and points satServService at
		/// ServicoEndereco followed by "/sat/satservservice.svc".
		/// </summary>
		public void IniciarServicoWcf()
		{
			string directoryName = Path.GetDirectoryName(Application.ExecutablePath);
			DefinirCaminhoArquivoXmlServico.DefinirCaminhoArquivo(directoryName);
			ConfiguracaoZenrorenFinanceiroServico configuracaoZenrorenFinanceiroServico = DefinirCaminhoArquivoXmlServico.ObterConfiguracao();
			string address = string.Format("{0}/sat/satservservice.svc", configuracaoZenrorenFinanceiroServico.ServicoEndereco);
			FrmFrenteCaixaGenerico.satServService = new SatServServiceClient("BasicHttpBinding_ISatServService", address);
		}

		/// <summary>
		/// Starts a blank sale for the logged company, PDV and operator (the chosen seller when
		/// there is one) and reloads the payment forms and cards. It returns true on every path.
		/// </summary>
		public bool PrepararNovaVenda()
		{
			this.venda = new Venda();
			this.venda.Empresa = FrmFrenteCaixaGenerico.EmpresaLogada;
			this.venda.Operador = ((this.vendedorSelecionado == null) ? FrmFrenteCaixaGenerico.operadorLogado : this.vendedorSelecionado);
			this.venda.PdvId = FrmFrenteCaixaGenerico.pdv.PdvId;
			this.PreencheFormasPagamento();
			this.PreencheCartoes();
			return true;
		}

		/// <summary>
		/// Persists the sale header once per receipt. Data comes either from imported orders or
		/// from the screen and the static clienteCupom. On any validation error it writes only the
		/// first message and returns with jaIncluiuCupom still false, so callers check that flag to
		/// learn whether the sale exists.
		/// </summary>
		public void IncluirVenda(Venda vendaGeradoDosPedidos = null)
		{
			if (this.jaIncluiuCupom)
			{
				return;
			}
			this.PrepararNovaVenda();
			// Set before the branch so sales built from orders also get the current time.
			this.venda.DataEmissao = DateTime.Now;
			// For order-based sales the seller falls back to the logged operator when the orders
			// carry none.
			if (vendaGeradoDosPedidos != null)
			{
				this.venda.Pedidos = vendaGeradoDosPedidos.Pedidos;
				this.venda.Empresa = vendaGeradoDosPedidos.Empresa;
				this.venda.Operador = vendaGeradoDosPedidos.Operador;
				this.venda.Vendedor = ((vendaGeradoDosPedidos.Vendedor == null) ? FrmFrenteCaixaGenerico.operadorLogado : vendaGeradoDosPedidos.Vendedor);
				this.venda.Cliente = vendaGeradoDosPedidos.Cliente;
				this.venda.ConsumidorCpfCnpj = vendaGeradoDosPedidos.ConsumidorCpfCnpj;
			}
			else
			{
				this.venda.Empresa = FrmFrenteCaixaGenerico.EmpresaLogada;
				this.venda.Operador = FrmFrenteCaixaGenerico.operadorLogado;
				this.venda.Vendedor = ((this.vendedorSelecionado == null) ? FrmFrenteCaixaGenerico.operadorLogado : this.vendedorSelecionado);
				this.venda.Cliente = FrmFrenteCaixaGenerico.clienteCupom;
				this.venda.DataEmissao = DateTime.Now;
				this.venda.ConsumidorCpfCnpj = Texto.RemoveMascaras(this.txtConsumidorCpfCnpj.Text);
			}
			// The issuer block is a copy of the logged company's data at the time of the sale.
			this.venda.Emitente.Cnpj = FrmFrenteCaixaGenerico.EmpresaLogada.Cnpj;
			this.venda.Emitente.IndicadorRateio = EnumIndicadorRateio.Todos;
			this.venda.Emitente.InscricaoEstadual = FrmFrenteCaixaGenerico.EmpresaLogada.InscricaoEstadual;
			this.venda.Emitente.InscricaoMunicipal = FrmFrenteCaixaGenerico.EmpresaLogada.InscricaoMunicipal;
			this.venda.Emitente.RazaoSocial = FrmFrenteCaixaGenerico.EmpresaLogada.RazaoSocial;
			this.venda.Emitente.NomeFantasia = FrmFrenteCaixaGenerico.EmpresaLogada.NomeFantasia;
			this.venda.Emitente.RegimeTributario = FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.RegimeTributario;
			this.venda.Emitente.RegimeIssQn = FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.RegimeIssQn;
			this.venda.Emitente.Endereco.Logradouro = FrmFrenteCaixaGenerico.EmpresaLogada.Endereco.Logradouro;
			this.venda.Emitente.Endereco.Numero = FrmFrenteCaixaGenerico.EmpresaLogada.Endereco.Numero;
			this.venda.Emitente.Endereco.Complemento = FrmFrenteCaixaGenerico.EmpresaLogada.Endereco.Complemento;
			this.venda.Emitente.Endereco.Bairro = FrmFrenteCaixaGenerico.EmpresaLogada.Endereco.Bairro;
			this.venda.Emitente.Endereco.Municipio = FrmFrenteCaixaGenerico.EmpresaLogada.Endereco.Municipio;
			this.venda.Emitente.Endereco.Cep = FrmFrenteCaixaGenerico.EmpresaLogada.Endereco.Cep;
			// Without a customer, the recipient stays whatever the new Venda holds.
			if (FrmFrenteCaixaGenerico.clienteCupom != null)
			{
				VendaDestinatario vendaDestinatario = this.GerarVendaDestinatario(FrmFrenteCaixaGenerico.clienteCupom);
				// Null means the customer's first address failed validation;
				// GerarVendaDestinatario already showed why, and the sale is not persisted.
				if (vendaDestinatario == null)
				{
					return;
				}
				this.venda.Destinatario = vendaDestinatario;
				// The consumer document typed on screen overrides the customer's. Its length
				// decides whether it is a CPF or a CNPJ. A value matching neither length keeps the
				// customer's numbers but still clears the name.
				if (!string.IsNullOrWhiteSpace(this.venda.ConsumidorCpfCnpj))
				{
					if (this.venda.ConsumidorCpfCnpj.Length == CpfValidation.QuantidadeDigitos)
					{
						this.venda.Destinatario.Cpf = this.venda.ConsumidorCpfCnpj;
					}
					else if (this.venda.ConsumidorCpfCnpj.Length == CnpjValidation.QuantidadeDigitos)
					{
						this.venda.Destinatario.Cnpj = this.venda.ConsumidorCpfCnpj;
					}
					this.venda.Destinatario.Nome = "";
					// The name is kept only when the customer field shows the same text as the
					// consumer field, that is, when the customer was found by that document.
					if (this.txtCliente.Text.Equals(this.txtConsumidorCpfCnpj.Text))
					{
						this.venda.Destinatario.Nome = (string.IsNullOrEmpty(FrmFrenteCaixaGenerico.clienteCupom.RazaoSocial) ? FrmFrenteCaixaGenerico.clienteCupom.NomeFantasia : FrmFrenteCaixaGenerico.clienteCupom.RazaoSocial);
					}
				}
			}
			// The service returns the persisted sale with its validation results. The checks below
			// read that copy and not the one built above.
			this.venda = FrmFrenteCaixaGenerico.vendaService.Incluir(this.venda);
			// Each loop returns on its first error, so only one message is shown. Recipient errors
			// come before issuer errors, which come before sale errors.
			if (!this.venda.Destinatario.ValidationResult.IsValid)
			{
				foreach (DomainValidation.Validation.ValidationError current in this.venda.Destinatario.ValidationResult.Erros)
				{
					this.EscreveDescricao(current.Message, "");
					return;
				}
			}
			if (!this.venda.Emitente.ValidationResult.IsValid)
			{
				foreach (DomainValidation.Validation.ValidationError current2 in this.venda.Emitente.ValidationResult.Erros)
				{
					this.EscreveDescricao(current2.Message, "");
					return;
				}
			}
			if (!this.venda.ValidationResult.IsValid)
			{
				foreach (DomainValidation.Validation.ValidationError current3 in this.venda.ValidationResult.Erros)
				{
					this.EscreveDescricao(current3.Message, "");
					return;
				}
			}
			this.jaIncluiuCupom = true;
			this.EscreveDescricaoInformativa("Efetuando Venda !");
		}

		/// <summary>
		/// Builds the receipt recipient from a stored customer. A customer with ClienteId 0 gives
		/// an empty recipient. The address is copied from the first address only for non-SAT
		/// transmission. When that address is invalid, the first error is shown and null is
		/// returned.
		/// </summary>
		public VendaDestinatario GerarVendaDestinatario(Cliente cliente)
		{
			VendaDestinatario vendaDestinatario = new VendaDestinatario();
			if (cliente.ClienteId > 0L)
			{
				vendaDestinatario.Nome = (string.IsNullOrEmpty(cliente.RazaoSocial) ? cliente.NomeFantasia : cliente.RazaoSocial);
				vendaDestinatario.Cnpj = cliente.Cnpj;
				vendaDestinatario.Cpf = cliente.Cpf;
				if (FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.TipoTransmissaoSefaz != EnumTipoTransmissaoSefaz.Sat && cliente.Enderecos.Count > 0)
				{
					vendaDestinatario.Endereco.Logradouro = cliente.Enderecos.FirstOrDefault<ClienteEndereco>().Logradouro;
					vendaDestinatario.Endereco.Numero = cliente.Enderecos.FirstOrDefault<ClienteEndereco>().Numero;
					vendaDestinatario.Endereco.Complemento = cliente.Enderecos.FirstOrDefault<ClienteEndereco>().Complemento;
					vendaDestinatario.Endereco.Bairro = cliente.Enderecos.FirstOrDefault<ClienteEndereco>().Bairro;
					vendaDestinatario.Endereco.Municipio = cliente.Enderecos.FirstOrDefault<ClienteEndereco>().Municipio;
					vendaDestinatario.Endereco.Uf = cliente.Enderecos.FirstOrDefault<ClienteEndereco>().Uf;
					if (!cliente.Enderecos.FirstOrDefault<ClienteEndereco>().IsValid())
					{
						using (List<DomainValidation.Validation.ValidationError>.Enumerator enumerator = cliente.Enderecos.FirstOrDefault<ClienteEndereco>().ValidationResult.Erros.GetEnumerator())
						{
							if (enumerator.MoveNext())
							{
								DomainValidation.Validation.ValidationError current = enumerator.Current;
								this.EscreveDescricao(current.Message, "");
								return null;
							}
						}
					}
				}
			}
			return vendaDestinatario;
		}

		/// <summary>
		/// Changes the customer of an already persisted sale. Only when the sale already has both a
		/// customer and a recipient are they replaced; otherwise the service is called with the
		/// sale unchanged.
		/// </summary>
		public void RedefinirCliente(Cliente cliente)
		{
			if (!this.jaIncluiuCupom)
			{
				return;
			}
			if (this.venda.Cliente != null && this.venda.Destinatario != null)
			{
				this.venda.Cliente = cliente;
				this.venda.Destinatario = this.GerarVendaDestinatario(cliente);
				// The new recipient must carry the sale id for the service to link it to the
				// existing sale.
				this.venda.Destinatario.VendaId = this.venda.VendaId;
			}
			FrmFrenteCaixaGenerico.vendaService.RedefinirCliente(this.venda);
		}

		/// <summary>
		/// Starts a new item for produtoSelecionado, which must be set first. It refills the
		/// price-table combo with the product's tables.
		/// </summary>
		public void PrepararNovoItem()
		{
			this.vendaItem = new VendaItem();
			this.vendaItem.Venda.Empresa = FrmFrenteCaixaGenerico.EmpresaLogada;
			this.vendaItem.Ativo = true;
			this.vendaItem.Produto = this.produtoSelecionado;
			this.cmbTabelaPreco.Items.Clear();
			this.PreencherTabelaPreco(this.vendaItem.Produto.Codigo);
		}

		/// <summary>
		/// Copies the screen's quantity, discount and unit price into the item and shows the item
		/// value it computes, formatted with "N".
		/// </summary>
		public void ItemAtual()
		{
			this.vendaItem.Quantidade = this.txtQuantidade.Value;
			this.vendaItem.UnidadeMedida = this.produtoSelecionado.UnidadeMedida;
			this.vendaItem.ValorDesconto = this.txtDescontoReal.Value;
			this.vendaItem.ValorUnitario = this.txtValorUnitario.Value;
			this.txtValorItem.Text = this.vendaItem.ValorItem.ToString("N");
			this.vendaItem.Ativo = true;
		}

		/// <summary>
		/// Finishes and persists vendaItem. It copies tax data from produtoSelecionado, validates
		/// the product, computes taxes, checks the item-count and sale-value limits, saves through
		/// the service and adds the item to venda.Itens. Any failure writes a message and returns
		/// null; success returns the saved item.
		/// </summary>
		public VendaItem IncluirItem()
		{
			// The sequence counts every item in the sale, cancelled ones too. Three items with one
			// cancelled give sequence 4.
			this.vendaItem.SequenciaItem = this.venda.Itens.Count<VendaItem>() + 1;
			this.vendaItem.DefinirNcm(new VendaItemNcm
			{
				Codigo = this.produtoSelecionado.Ncm.Codigo,
				Excecao = this.produtoSelecionado.Ncm.Excecao,
				AliquotaNacionalFederal = this.produtoSelecionado.Ncm.AliquotaNacionalFederal,
				AliquotaImportadoFederal = this.produtoSelecionado.Ncm.AliquotaImportadoFederal,
				AliquotaEstadual = this.produtoSelecionado.Ncm.AliquotaEstadual,
				AliquotaMunicipal = this.produtoSelecionado.Ncm.AliquotaMunicipal,
				Versao = this.produtoSelecionado.Ncm.Versao
			});
			this.vendaItem.CodigoAnp = this.produtoSelecionado.CodigoAnp;
			this.vendaItem.Cest = this.produtoSelecionado.Cest.Codigo;
			// PIS and COFINS share the product's single CST, with separate percentage and per-unit
			// rates, and both use the item quantity.
			this.vendaItem.Imposto.Pis.Cst = this.produtoSelecionado.CstPisCofins;
			this.vendaItem.Imposto.Pis.AliquotaPercetual = this.produtoSelecionado.AliquotaPis;
			this.vendaItem.Imposto.Pis.AliquotaReal = this.produtoSelecionado.AliquotaPisReal;
			this.vendaItem.Imposto.Pis.QuantidadeVendida = this.vendaItem.Quantidade;
			this.vendaItem.Imposto.Cofins.Cst = this.produtoSelecionado.CstPisCofins;
			this.vendaItem.Imposto.Cofins.AliquotaPercetual = this.produtoSelecionado.AliquotaCofins;
			this.vendaItem.Imposto.Cofins.AliquotaReal = this.produtoSelecionado.AliquotaCofinsReal;
			this.vendaItem.Imposto.Cofins.QuantidadeVendida = this.vendaItem.Quantidade;
			// Simples Nacional companies carry a CSOSN on ICMS; others carry the CST.
			if (FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.RegimeTributario == EnumRegimeTributario.SimplesNacional)
			{
				this.vendaItem.Imposto.Icms.Csosn = this.produtoSelecionado.Csosn.CsosnId;
			}
			else
			{
				this.vendaItem.Imposto.Icms.Cst = this.produtoSelecionado.CstIcms;
			}
			this.vendaItem.Ativo = true;
			this.vendaItem.Venda = this.venda;
			// Tells the product which company it belongs to before ProdutoValidation runs for that
			// company.
			ProdutoEmpresa.DefinirEmpresa(this.vendaItem.Produto, this.vendaItem.Venda.Empresa);
			this.vendaItem.ValidationResult = new ProdutoValidation(this.vendaItem.Venda.Empresa).Validate(this.vendaItem.Produto);
			if (!this.vendaItem.ValidationResult.IsValid)
			{
				this.VisualizarMensagensErroItem(this.vendaItem.ValidationResult);
				return null;
			}
			// The calculator returns items with taxes filled in; the first one replaces vendaItem.
			CalculoImposto calculoImposto = new CalculoImposto(this.vendaItem, FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao);
			this.vendaItem = calculoImposto.ObterImposto().FirstOrDefault<VendaItem>();
			// Checks the count after adding this item against the SAT or NFC-e maximum. The
			// message shows the applicable limit with three decimals.
			if (!VendaQuantidadeMaximaItensValidation.QuantidadeMaximoValidar((decimal)(this.venda.Itens.Count<VendaItem>() + 1), FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.TipoTransmissaoSefaz))
			{
				this.EscreveDescricao("Quantidade Máxima de Itens " + ((FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.Sat) ? VendaQuantidadeMaximaItensValidation.ObterQuantidadeMaximaSat() : VendaQuantidadeMaximaItensValidation.ObterQuantidadeMaximaNfce()).ToString("N3") + " excedido!", "Favor Finalizar a Venda e iniciar uma nova!");
				return null;
			}
			this.vendaItem.ValidationResult = new VendaItemValidation().Validate(this.vendaItem);
			if (!this.vendaItem.ValidationResult.IsValid)
			{
				this.VisualizarMensagensErroItem(this.vendaItem.ValidationResult);
				return null;
			}
			// Sums only active items plus the new one. With 950.00 already active and a new item
			// of 80.00, the value tested is 1030.00.
			if (ValorMaximoVedaValidation.ValorMaximoValidar(this.venda.Itens.Where((VendaItem x) => x.Ativo).Sum((VendaItem x) => x.ValorItem) + this.vendaItem.ValorItem, FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.TipoTransmissaoSefaz))
			{
				// The service returns the saved item with its own validation result; the item
				// joins venda.Itens only after that result is valid.
				this.vendaItem = FrmFrenteCaixaGenerico.vendaItemService.Incluir(this.vendaItem);
				if (!this.vendaItem.ValidationResult.IsValid)
				{
					this.VisualizarMensagensErroItem(this.vendaItem.ValidationResult);
					return null;
				}
				this.venda.Itens.Add(this.vendaItem);
			}
			else
			{
				this.EscreveDescricao("Valor Máximo de " + ValorMaximoVedaValidation.ObterValorMaximo(FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.TipoTransmissaoSefaz).ToString("C") + " excedido!", "");
				return null;
			}
			return this.vendaItem;
		}

		/// <summary>
		/// Blocks a sale that would take stock below what the company allows. It returns true at
		/// once when the company does not block negative stock. The stock comes from the financial
		/// system, and the quantity of the same product already in this sale is subtracted.
		/// Example: stock 5 with 3 already sold in this sale leaves 2 to check against
		/// quantidadeParaVender. Any exception ends in returning true.
		/// </summary>
		public bool ValidarProdutoSemEstoque(Produto produto, decimal quantidadeParaVender = 0.0001m)
		{
			if (FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.BloqueioEstoqueNegativoVenda == EnumEmpresaBloqueioEstoqueNegativoVenda.Nao)
			{
				return true;
			}
			try
			{
				this.produtoSelecionado = produto;
				// Needs the CFe synchronisation form and a numeric product code; when either is
				// missing the exception falls into the catch below and the item is allowed.
				RalsaLia.Financeiro.Applications.Models.Produtos.ProdutoModel produtoModel = this.frmCfeSincronismoFinanceiro.ObterProdutoComEstoqueFinanceiro(FrmFrenteCaixaGenerico.EmpresaLogada.EmpresaId, int.Parse(produto.Codigo), produto.ProdutoGrupoId);
				this.produtoSelecionado.EstoqueAtual = produtoModel.Estoque.EstoqueDisponivel;
				if (!EstoqueAtualZeradoNegativoDoItemValidation.EstoqueAtualNegativoValidar(produtoModel.Estoque.EstoqueAtual - this.venda.ObterSomaDasQuantidadesPorProdutoCodigo(produto.Codigo), FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.BloqueioEstoqueNegativoVenda, quantidadeParaVender))
				{
					// In barcode mode the message shows the remaining stock with four decimals;
					// otherwise it shows a plain out-of-stock text.
					if (FrmFrenteCaixaGenerico.ConfigUtilizarCodigoBarras.CampoNumerico == 1m)
					{
						this.EscreveDescricao(string.Format("Estoque insuficiente, estoque disponivel = {0}", (this.produtoSelecionado.EstoqueAtual - this.venda.ObterSomaDasQuantidadesPorProdutoCodigo(this.produtoSelecionado.Codigo)).ToString("N4")), "");
					}
					else
					{
						this.EscreveDescricao("Produto sem estoque!", "");
					}
					return false;
				}
			}
			catch
			{
			}
			return true;
		}

		/// <summary>
		/// Imports customer orders into a new sale, only while no sale is open and setting 13 is
		/// not 0. The financial system and its synchronisation must both be on; otherwise a message
		/// is shown for 3 seconds and the previous text is restored.
		/// </summary>
		public void VendaPedidoClienteImportar()
		{
			if (this.jaIncluiuCupom || FrmFrenteCaixaGenerico.ConfigUsarLiberarAlterarVendaDePDV.CampoNumerico == 0m)
			{
				return;
			}
			if (FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro.CampoNumerico == 0m || (FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro.CampoNumerico == 1m && FrmFrenteCaixaGenerico.ConfigSincronizarFinanceiro.CampoNumerico == 0m))
			{
				this.ObterDescricaoAtual();
				this.EscreveDescricao("PDV não configurado para utilizar Pedidos !", "");
				// Blocks the UI thread for the 3 seconds the message stays on screen.
				Thread.Sleep(3000);
				this.PreencherDescricaoAnterior();
				return;
			}
			Venda venda = null;
			try
			{
				this.frmPedidoClienteImportacao = new FrmPedidoClienteImportacao(FrmFrenteCaixaGenerico.operadorLogado, FrmFrenteCaixaGenerico.pedidoClienteAppService);
				this.frmPedidoClienteImportacao.ShowDialog();
				venda = this.frmPedidoClienteImportacao.ObterVendaComPedidos();
				if (venda != null)
				{
					TelaAguardando.Aguardando(this, "Importando os pedidos !");
					// A failed IncluirVenda leaves jaIncluiuCupom false; the else branch then
					// hands the orders back to their previous status.
					this.IncluirVenda(venda);
					// Copies the persisted id onto the imported sale so the surcharge, discount
					// and other-value calls below update that sale.
					venda.VendaId = this.venda.VendaId;
					if (this.jaIncluiuCupom)
					{
						FrmFrenteCaixaGenerico.vendaService.DefinirAcrescimo(venda, venda.ValorAcrescimo);
						FrmFrenteCaixaGenerico.vendaService.DefinirDesconto(venda, venda.ValorDesconto);
						FrmFrenteCaixaGenerico.vendaService.DefinirOutro(venda, venda.ValorOutro);
						this.IncluindoItensDoPedido(venda.Itens);
						this.ResolverVendaAberta();
					}
					else
					{
						this.RetornarStatusDosPedidos(venda.Pedidos);
					}
				}
			}
			catch (Exception e)
			{
				// An error after orders were picked returns them to their earlier status, so they
				// can be imported again.
				if (venda != null && venda.Pedidos.Count > 0)
				{
					this.RetornarStatusDosPedidos(venda.Pedidos);
				}
				MensagemTelaWindowsForms.Erro(e.Message);
			}
			finally
			{
				// Removes the waiting screen on every path, including errors and an empty
				// selection.
				TelaAguardando.DestroirAguardando();
			}
		}

		/// <summary>
		/// Adds each order item through the normal item path. PrepararNovoItem builds a fresh item
		/// and fills the price combo; then the order's item replaces it. Items that IncluirItem
		/// rejects are reported and the loop goes on. Afterwards the sale-level surcharge, discount
		/// and other values are spread over all items of the sale.
		/// </summary>
		public void IncluindoItensDoPedido(ICollection<VendaItem> itens)
		{
			foreach (VendaItem current in itens)
			{
				this.produtoSelecionado = current.Produto;
				this.PrepararNovoItem();
				this.vendaItem = current;
				this.IncluirItem();
				FrmFrenteCaixaGenerico.vendaItemService.DefinirAcrescimo(current);
				FrmFrenteCaixaGenerico.vendaItemService.DefinirDesconto(current);
			}
			FrmFrenteCaixaGenerico.vendaItemService.DefinirAcrescimoRatiado(this.venda.Itens);
			FrmFrenteCaixaGenerico.vendaItemService.DefinirDescontoRatiado(this.venda.Itens);
			FrmFrenteCaixaGenerico.vendaItemService.DefinirValorOutro(this.venda.Itens);
		}

		/// <summary>
		/// Writes every error in turn on the description line; each write replaces the previous
		/// one, so the last error stays visible.
		/// </summary>
		public void VisualizarMensagensErroItem(DomainValidation.Validation.ValidationResult validationResult)
		{
			using (List<DomainValidation.Validation.ValidationError>.Enumerator enumerator = validationResult.Erros.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					DomainValidation.Validation.ValidationError current = enumerator.Current;
					this.EscreveDescricao(current.Message, "");
				}
			}
		}

		/// <summary>
		/// Shows the change screen only when the payments' change adds up to more than zero.
		/// </summary>
		public void PagamentoPossuiTroco(IEnumerable<Pagamento> Pagamentos)
		{
			decimal valorTroco = Pagamentos.Sum((Pagamento x) => x.ValorTroco);
			if (valorTroco > 0m)
			{
				this.frmTroco = new FrmTroco(valorTroco);
				this.frmTroco.ShowDialog();
			}
		}

		/// <summary>
		/// Starts payment and transmission. NFC-e sales at or above the CPF/CNPJ threshold need a
		/// valid consumer document first. A retry after a failed NFC-e send reuses the last payment
		/// form. A confirmed payment is validated, totals and status are saved and the sale goes to
		/// the SAT or the NFC-e manager. A cancelled payment reopens the sale for more items.
		/// </summary>
		public virtual void FinalizarVenda()
		{
			if (FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.TipoTransmissaoSefaz != EnumTipoTransmissaoSefaz.Sat && this.venda.ObterSomaDoValorItem() >= ValorMaximoVedaValidation.ValorMaximoDeVendaNFCeSolicitarConsumidorCnpjCpf && !CpfCnpjValidation.CpfCnpjValidar(RalsaLia.Common.ValueObjects.Texto.RemoveMascaras(this.txtConsumidorCpfCnpj.Text)))
			{
				this.EscreveDescricao(string.Format("Valor da venda maior ou igual a {0} é ", ValorMaximoVedaValidation.ValorMaximoDeVendaNFCeSolicitarConsumidorCnpjCpf.ToString("C")), "obrigatório informar o CNPJ/CPF do Consumidor!");
				return;
			}
			this.txtProduto.Enabled = false;
			FrmFrenteCaixaGenerico.vendaService.DefinirStatusPagamento(this.venda.VendaId);
			if (!this.transmitirNovamenteNfce)
			{
				this.frmPagamento = new FrmPagamento(FrmFrenteCaixaGenerico.pagamentoService, this.formasPagamento, this.venda, FrmFrenteCaixaGenerico.vendaService, FrmFrenteCaixaGenerico.cartaoService, this.cartoes);
				ConfiguraComponenteView.OpenFormRetorno(this.frmPagamento);
			}
			// Requires frmPagamento to exist, which on a retry means an earlier FinalizarVenda
			// built it.
			if (this.frmPagamento.VendaFinalizada())
			{
				DomainValidation.Validation.ValidationResult validationResult = new VendaAptaParaSerTransmitidaParaSatValidation().Validate(this.venda);
				if (!validationResult.IsValid)
				{
					// Shows only the first error and then leaves the sale in payment status.
					using (List<DomainValidation.Validation.ValidationError>.Enumerator enumerator = validationResult.Erros.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							DomainValidation.Validation.ValidationError current = enumerator.Current;
							this.EscreveDescricao(current.Message, "");
							break;
						}
						return;
					}
				}
				this.EscreveDescricao("Transmitindo Venda ...", "");
				// Surcharge and total are saved before the status changes to transmitting, so the
				// transmitted sale carries its final values.
				FrmFrenteCaixaGenerico.vendaService.DefinirAcrescimo(this.venda, this.venda.ValorAcrescimo);
				FrmFrenteCaixaGenerico.vendaService.DefinirValorTotal(this.venda.VendaId, this.venda.ObterSomaDoValorItem());
				FrmFrenteCaixaGenerico.vendaService.DefinirStatusTransmitindo(this.venda.VendaId);
				Venda vendaComPagamentos = this.frmPagamento.ObterVendaComPagamentos();
				// Cleared before sending; the NFC-e path sets it again when transmission fails.
				this.transmitirNovamenteNfce = false;
				if (FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.Sat)
				{
					this.TransmitirVendaParaSat(vendaComPagamentos);
				}
				else if (FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.NFce)
				{
					this.TransmitirParaGerenciadorNFCe(vendaComPagamentos);
				}
			}
			else
			{
				this.txtProduto.Enabled = true;
				FrmFrenteCaixaGenerico.vendaService.DefinirStatusAberto(this.venda.VendaId);
				this.FuncaoProduto(false);
			}
		}

		/// <summary>
		/// Loads the company's settings and picks each field by PdvConfiguracaoCampoId, taking the
		/// last matching row. Every field read later through CampoNumerico must exist, because a
		/// missing one leaves its static field null. Fields 14 and 15 additionally need their row,
		/// as their value is read here.
		/// </summary>
		public void ObterConfiguracoes()
		{
			FrmFrenteCaixaGenerico.pdvConfiguracoes = FrmFrenteCaixaGenerico.pdvConfiguracaoService.ObterTodosAtuaisPorEmpresaId(FrmFrenteCaixaGenerico.EmpresaLogada.EmpresaId);
			FrmFrenteCaixaGenerico.ConfigTipoTrasmissaoSat = FrmFrenteCaixaGenerico.pdvConfiguracoes.LastOrDefault((PdvConfiguracao x) => x.PdvConfiguracaoCampoId == (int)PdvConfiguracaoCampoOption.TransmissaoNoSatEhDe);
			FrmFrenteCaixaGenerico.ConfigUtilizarCodigoBarras = FrmFrenteCaixaGenerico.pdvConfiguracoes.LastOrDefault((PdvConfiguracao x) => x.PdvConfiguracaoCampoId == 2);
			FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro = FrmFrenteCaixaGenerico.pdvConfiguracoes.LastOrDefault((PdvConfiguracao x) => x.PdvConfiguracaoCampoId == (int)PdvConfiguracaoCampoOption.UtilizarFinanceiro);
			FrmFrenteCaixaGenerico.ConfigImprimeVendaA4 = FrmFrenteCaixaGenerico.pdvConfiguracoes.LastOrDefault((PdvConfiguracao x) => x.PdvConfiguracaoCampoId == 8);
			FrmFrenteCaixaGenerico.ConfigImprimeCancelamentoVendaA4 = FrmFrenteCaixaGenerico.pdvConfiguracoes.LastOrDefault((PdvConfiguracao x) => x.PdvConfiguracaoCampoId == 9);
			FrmFrenteCaixaGenerico.ConfigSincronizarFinanceiro = FrmFrenteCaixaGenerico.pdvConfiguracoes.LastOrDefault((PdvConfiguracao x) => x.PdvConfiguracaoCampoId == (int)PdvConfiguracaoCampoOption.SincronizarFinanceiro);
			FrmFrenteCaixaGenerico.ConfigEhServidorPDV = FrmFrenteCaixaGenerico.pdvConfiguracoes.LastOrDefault((PdvConfiguracao x) => x.PdvConfiguracaoCampoId == (int)PdvConfiguracaoCampoOption.EhServidorPdv);
			FrmFrenteCaixaGenerico.ConfigEhUtilizadoPorTerceiros = FrmFrenteCaixaGenerico.pdvConfiguracoes.LastOrDefault((PdvConfiguracao x) => x.PdvConfiguracaoCampoId == (int)PdvConfiguracaoCampoOption.UtilizadoPorTerceiros);
			FrmFrenteCaixaGenerico.ConfigUsarLiberarAlterarVendaDePDV = FrmFrenteCaixaGenerico.pdvConfiguracoes.LastOrDefault((PdvConfiguracao x) => x.PdvConfiguracaoCampoId == 13);
			// The decimal is turned into text and parsed as the enum's numeric value; when parsing
			// fails the field keeps the enum's default.
			Enum.TryParse<EnumVisualizarProduto>(FrmFrenteCaixaGenerico.pdvConfiguracoes.LastOrDefault((PdvConfiguracao x) => x.PdvConfiguracaoCampoId == 14).CampoNumerico.ToString(), out FrmFrenteCaixaGenerico.visualizaCodigoReferenciaBarras);
			Enum.TryParse<EnumProdutoPesquisa>(FrmFrenteCaixaGenerico.pdvConfiguracoes.LastOrDefault((PdvConfiguracao x) => x.PdvConfiguracaoCampoId == 15).CampoNumerico.ToString(), out FrmFrenteCaixaGenerico.pesquisarCodigoReferenciaBarras);
			FrmFrenteCaixaGenerico.ConfigImpressaoEcologica = FrmFrenteCaixaGenerico.pdvConfiguracoes.LastOrDefault((PdvConfiguracao x) => x.PdvConfiguracaoCampoId == 16);
			// In NFC-e mode this loads the QR-code consultation entry and can rethrow, which ends
			// startup through Inicializar's catch.
			this.ResolverArquivoNfceConsultaQrCode();
			FrmFrenteCaixaGenerico.ConfigFluxoCaixaAutomatico = FrmFrenteCaixaGenerico.pdvConfiguracoes.LastOrDefault((PdvConfiguracao x) => x.PdvConfiguracaoCampoId == 17);
			FrmFrenteCaixaGenerico.ConfigIniciarCursorDiretoCampoProduto = FrmFrenteCaixaGenerico.pdvConfiguracoes.LastOrDefault((PdvConfiguracao x) => x.PdvConfiguracaoCampoId == 18);
		}

		/// <summary>
		/// Maps the NFC-e manager status from the financial system onto EnumStatusGerenciador. The
		/// enum's hash code is its numeric value, so 0 to 4 map in order and anything else becomes
		/// Desconhecido. A missing NFC-e row makes FirstOrDefault return null and the Status read
		/// throws.
		/// </summary>
		public void ResolverStatusGerenciador()
		{
			switch (FrmFrenteCaixaGenerico.statusGerenciadorNotaFiscalAppService.ObterTodos().FirstOrDefault((RalsaLia.Financeiro.Applications.Models.NotasFiscais.StatusGerenciadorNotaFiscalModel x) => x.Tipo == RalsaLia.Financeiro.Applications.Models.NotasFiscais.StatusGerenciadorNotaFiscalTipoModel.NFCe).Status.GetHashCode())
			{
			case 0:
				FrmFrenteCaixaGenerico.statusGerenciador = EnumStatusGerenciador.Desconhecido;
				return;
			case 1:
				FrmFrenteCaixaGenerico.statusGerenciador = EnumStatusGerenciador.Fechado;
				return;
			case 2:
				FrmFrenteCaixaGenerico.statusGerenciador = EnumStatusGerenciador.Reservado;
				return;
			case 3:
				FrmFrenteCaixaGenerico.statusGerenciador = EnumStatusGerenciador.Preparado;
				return;
			case 4:
				FrmFrenteCaixaGenerico.statusGerenciador = EnumStatusGerenciador.EmUso;
				return;
			default:
				FrmFrenteCaixaGenerico.statusGerenciador = EnumStatusGerenciador.Desconhecido;
				return;
			}
		}

		/// <summary>
		/// NFC-e only. It keeps the production entry whose state matches the company's address. A
		/// missing file only warns, and printed receipts then lack the QR-code consultation
		/// address. A read error shows the message and rethrows.
		/// </summary>
		public void ResolverArquivoNfceConsultaQrCode()
		{
			if (FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.Sat)
			{
				return;
			}
			try
			{
				if (FrmFrenteCaixaGenerico._nfceConsultaQrCodeService.ExisteArquivoNfceConsultaQrCode())
				{
					FrmFrenteCaixaGenerico.nfceConsultaQrCode = FrmFrenteCaixaGenerico._nfceConsultaQrCodeService.ObterTodos().FirstOrDefault((NfceConsultaQrCode x) => x.Uf == FrmFrenteCaixaGenerico.EmpresaLogada.Endereco.Uf && x.Ambiente == EnumNfceAmbiente.Producao);
				}
				else
				{
					MensagemTelaWindowsForms.Alerta("Arquivo NfceConsultaQrCode.xml não localizado no diretorio do PDV,\nsem ele não será impresso no DANFE NFC-e o endereço eletrônico para consulta via qrCode.");
				}
			}
			catch (Exception ex)
			{
				MensagemTelaWindowsForms.Erro(string.Format("Erro ao tentar ler o arquivo NfceConsultaQrCode.xml,\nsem ele não será impresso no DANFE NFC-e o endereço eletrônico para consulta via qrCode.\n\n{0}", ex.Message));
				throw;
			}
		}

		/// <summary>
		/// Sends the sale to the SAT, locally when the setting is 1 and through the remote service
		/// otherwise, then handles the reply. Errors show the message and ask to check the device
		/// connection, leaving the sale in transmitting status.
		/// </summary>
		public void TransmitirVendaParaSat(Venda venda)
		{
			try
			{
				DadosVenda retornoDeEnvio = (FrmFrenteCaixaGenerico.ConfigTipoTrasmissaoSat.CampoNumerico == 1m) ? this.TransmitirVendaParaSatLocal(venda) : this.TransmitirVendaParaSatRemotoPeloWcf(venda);
				// An empty NFC-e model is passed, so ResolverRetornoDeEnvio judges SAT success
				// only by the reply code.
				this.ResolverRetornoDeEnvio(retornoDeEnvio, venda, new RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas.NotaFiscalSaidaNfceModel());
				this.FuncaoCliente(false);
			}
			catch (Exception e)
			{
				MensagemTelaWindowsForms.Erro(e.Message);
				this.EscreveDescricao("Verificar se o aparelho SAT está conectado corretamente !", "");
			}
		}

		/// <summary>
		/// The remote service receives the whole sale as indented JSON together with the layout
		/// version and the product display mode.
		/// </summary>
		public DadosVenda TransmitirVendaParaSatRemotoPeloWcf(Venda venda)
		{
			string dataJson = JsonConvert.SerializeObject(venda, Formatting.Indented);
			return FrmFrenteCaixaGenerico.satServService.EnviarDadosVenda(dataJson, FrmFrenteCaixaGenerico.versaoLayout, (int)FrmFrenteCaixaGenerico.visualizaCodigoReferenciaBarras);
		}

		/// <summary>
		/// Each local send takes a new session number from the session service before calling the
		/// device.
		/// </summary>
		public DadosVenda TransmitirVendaParaSatLocal(Venda venda)
		{
			int novaSessao = FrmFrenteCaixaGenerico.satSessaoService.ObterNovaSessao();
			return new EnviaDadosVenda(FrmFrenteCaixaGenerico.satService, FrmFrenteCaixaGenerico.cfeService, FrmFrenteCaixaGenerico.satMensagemErroService).Enviar(novaSessao, venda, FrmFrenteCaixaGenerico.versaoLayout, "", FrmFrenteCaixaGenerico.sat.TipoChamadaDll, FrmFrenteCaixaGenerico.visualizaCodigoReferenciaBarras);
		}

		/// <summary>
		/// Sends an NFC-e through the financial system's manager and waits for its outcome. A sync
		/// record is created (already synchronised when third-party use is 1). The note is
		/// synchronised on a worker thread, the manager is then polled, and the sale is either
		/// reopened for a retry or passed to ResolverRetornoDeEnvio. This method is async void, so
		/// FinalizarVenda returns before any of this finishes.
		/// </summary>
		public async void TransmitirParaGerenciadorNFCe(Venda venda)
		{
			if (!this.ExisteBancoDadosFinanceiro())
			{
				this.EscreveDescricao("Transmissor NFCE não localizado!", "");
				return;
			}
			// Needs frmNfceSincronismoFinanceiro, which ResolveSincronismo or ExisteBancoDadosNfce
			// create at startup.
			NfceSincronismoFinanceiro nfceSinc = this.frmNfceSincronismoFinanceiro.IncluirNfceSincronismoFinanceiro(venda.VendaId, (FrmFrenteCaixaGenerico.ConfigEhUtilizadoPorTerceiros.CampoNumerico == 1m) ? EnumNfceSincronismoStatus.Sincronizado : EnumNfceSincronismoStatus.Pendente);
			try
			{
				// Runs the synchronisation off the UI thread. Its outcome is recorded on the sync
				// record, and any exception is swallowed so the polling below still runs.
				await Task.Run<RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas.NotaFiscalSaidaNfceModel>(() => this.frmNfceSincronismoFinanceiro.SincronizarNotaFiscalSaidaNfce(venda));
				if (this.frmNfceSincronismoFinanceiro.RetornoService.Sucesso)
				{
					this.frmNfceSincronismoFinanceiro.AlterarStatusSincronismoParaSincronizadoComSucesso(nfceSinc.NfceSincronismoFinanceiroId);
				}
				else
				{
					this.frmNfceSincronismoFinanceiro.IncluirNfceHistoricoErroSincronismoFinanceiro(nfceSinc.NfceSincronismoFinanceiroId, this.frmNfceSincronismoFinanceiro.RetornoService.Mensagem);
				}
			}
			catch
			{
			}
			RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas.NotaFiscalSaidaNfceModel notaFiscalSaidaNfceModel = new RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas.NotaFiscalSaidaNfceModel();
			try
			{
				// Polls up to 100 times, one second apart, which is about 100 seconds. It stops
				// early once the manager returns a record that is no longer in use.
				int qtdeMaximaDeVezes = 100;
				bool gerouRegistro = false;
				for (int i = 0; i < qtdeMaximaDeVezes; i++)
				{
					await Task.Delay(1000);
					notaFiscalSaidaNfceModel = this.frmNfceSincronismoFinanceiro.VerificarRetornoGerenciado(venda, false);
					if (notaFiscalSaidaNfceModel != null)
					{
						gerouRegistro = true;
						if (!notaFiscalSaidaNfceModel.EmUso)
						{
							break;
						}
					}
					else if (i == qtdeMaximaDeVezes - 1)
					{
						this.transmitirNovamenteNfce = true;
						this.EscreveDescricao("Gerenciador não localizado ou Gerenciado com problema !", "[Enter] para tentar transmitir novamente.");
						await Task.Delay(5000);
						this.FuncaoProduto(false);
						return;
					}
				}
				// Treated as failed: not transmitted with a code or certificate rejection, or a
				// SEFAZ status still undefined.
				if ((notaFiscalSaidaNfceModel.Status == RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas.NotaFiscalSaidaNfceStatusModel.NaoTransmitido && notaFiscalSaidaNfceModel.StatusSefaz == RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas.NotaFiscalSaidaNfceStatusSefazModel.RejeicaoCodigoOuCertificado) || notaFiscalSaidaNfceModel.StatusSefaz == RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas.NotaFiscalSaidaNfceStatusSefazModel.NaoDefinido)
				{
					if (gerouRegistro)
					{
						// Fetches the record again with its history and shows the newest entry, by
						// highest history id, for 3 seconds before the error dialog.
						RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas.NotaFiscalSaidaNfceModel notaFiscalSaidaNfceModelComHistoricos = this.frmNfceSincronismoFinanceiro.VerificarRetornoGerenciado(venda, true);
						RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas.NotaFiscalSaidaNfceHistoricoModel notaFiscalSaidaNfceHistoricoModel = (from x in notaFiscalSaidaNfceModelComHistoricos.Historico
						orderby x.NotaFiscalSaidaNfceHistoricoId descending
						select x).FirstOrDefault<RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas.NotaFiscalSaidaNfceHistoricoModel>();
						this.transmitirNovamenteNfce = true;
						this.EscreveDescricao(string.Format("Status: {0} na(o) {1}", notaFiscalSaidaNfceHistoricoModel.Status.ToString(), notaFiscalSaidaNfceHistoricoModel.Descricao), "[Enter] para tentar transmitir novamente.");
						await Task.Delay(3000);
						this.frmStatusErroNFCE = new FrmStatusErroNFCE(notaFiscalSaidaNfceModelComHistoricos);
						this.frmStatusErroNFCE.ShowDialog();
					}
					else
					{
						this.transmitirNovamenteNfce = true;
						this.EscreveDescricao("Problema ao tentar transmitir a venda!", "[Enter] para tentar transmitir novamente.");
					}
					// Payments are deleted so the retry collects them again, and product entry is
					// re-enabled.
					FrmFrenteCaixaGenerico.pagamentoService.Excluir(venda.Pagamentos);
					this.txtProduto.Enabled = true;
					this.FuncaoProduto(false);
					return;
				}
				else
				{
					this.FuncaoCliente(false);
				}
			}
			catch
			{
			}
			// Reply code "00000" is not the SAT success code, so ResolverRetornoDeEnvio accepts
			// this sale only when the NFC-e model is authorised. If an exception skipped the
			// polling, the empty model built above is passed and the sale is treated as failed.
			this.ResolverRetornoDeEnvio(new DadosVenda
			{
				Eeeee = "00000"
			}, venda, notaFiscalSaidaNfceModel);
		}

		/// <summary>
		/// True when any payment uses form id 1 or 2; the printers then also open the cash drawer.
		/// </summary>
		public bool AbrirGavetaSeExistirPagamentoEmDinheiroOuCheque(IEnumerable<Pagamento> pagamentos)
		{
			return pagamentos.FirstOrDefault((Pagamento x) => x.FormaPagamento.FormaPagamentoId == 1L || x.FormaPagamento.FormaPagamentoId == 2L) != null;
		}

		/// <summary>
		/// Completes a transmitted sale or rolls it back. It succeeds when the SAT code is "06000"
		/// or the NFC-e is authorised. Failure deletes the payments, shows the message for 10
		/// seconds and reopens product entry. Success marks the sale sent, clears the screen,
		/// prints, stores the CFe or NFC-e records, shows change and paper warnings and, for SAT,
		/// synchronises with the financial system.
		/// </summary>
		public async void ResolverRetornoDeEnvio(DadosVenda dadosVenda, Venda venda, RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas.NotaFiscalSaidaNfceModel notaFiscalSaidaNfceModel)
		{
			if (!dadosVenda.Eeeee.Equals("06000") && notaFiscalSaidaNfceModel.StatusSefaz != RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas.NotaFiscalSaidaNfceStatusSefazModel.Autorizado)
			{
				FrmFrenteCaixaGenerico.pagamentoService.Excluir(venda.Pagamentos);
				// With a non-empty Ccccc the SEFAZ message is shown in red at 16 points and the
				// original font and colour are restored afterwards.
				if (!string.IsNullOrEmpty(dadosVenda.Ccccc))
				{
					this.txtProduto.Enabled = false;
					Font font = this.lblDescricao1.Font;
					Color foreColor = this.lblDescricao1.ForeColor;
					this.lblDescricao1.Font = new Font(font.FontFamily, 16f);
					this.lblDescricao1.ForeColor = Color.Red;
					this.lblDescricao2.Font = new Font(font.FontFamily, 16f);
					this.lblDescricao2.ForeColor = Color.Red;
					this.lblDescricao1.Text = string.Empty;
					this.lblDescricao2.Text = string.Empty;
					// Messages over 90 characters are split over both lines. Example: a
					// 130-character message gives 90 characters on line one and 40 on line two.
					if (dadosVenda.MensagemSefaz.Length > 90)
					{
						string text = this.lblDescricao1.Text = dadosVenda.MensagemSefaz.Substring(0, 90);
						string text2 = this.lblDescricao2.Text = dadosVenda.MensagemSefaz.Substring(90);
						this.EscreveDescricao(text, text2);
					}
					else
					{
						this.EscreveDescricao(dadosVenda.MensagemSefaz, "");
					}
					// Blocks the UI thread for the 10 seconds, unlike the other branch, which
					// awaits a delay.
					Thread.Sleep(10000);
					this.EscreveDescricao("", "");
					this.lblDescricao1.Font = font;
					this.lblDescricao1.ForeColor = foreColor;
					this.lblDescricao2.Font = font;
					this.lblDescricao2.ForeColor = foreColor;
				}
				else
				{
					this.EscreveDescricao(dadosVenda.Mensagem, "");
					await Task.Delay(10000);
					this.EscreveDescricao("", "");
				}
				this.txtProduto.Enabled = true;
				this.FuncaoProduto(false);
				return;
			}
			// The receipt is closed before printing, so new entries start a fresh sale while
			// printing runs on a worker thread.
			this.jaIncluiuCupom = false;
			FrmFrenteCaixaGenerico.vendaService.DefinirStatusEnviado(venda.VendaId);
			this.LimpaTelaGeral();
			if (FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.Sat)
			{
				await Task.Run(delegate
				{
					this.ImprimirCFE(dadosVenda.ArquivoCFeBase64Dec, this.AbrirGavetaSeExistirPagamentoEmDinheiroOuCheque(venda.Pagamentos));
				});
			}
			else if (FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.TipoTransmissaoSefaz != EnumTipoTransmissaoSefaz.Sat)
			{
				// Stores the authorised NFC-e locally and links its key and time to the sale. The
				// last number used is then passed on so the series and next number are kept in
				// step.
				this.IncluirNFCE(notaFiscalSaidaNfceModel, venda);
				FrmFrenteCaixaGenerico.vendaService.IncluirVendaNfce(new VendaNfce
				{
					VendaId = venda.VendaId,
					ChaveNfce = notaFiscalSaidaNfceModel.ChaveNfce,
					DataHoraNfce = notaFiscalSaidaNfceModel.DataHoraRecebimentoSefaz
				});
				this.frmNfceSincronismoFinanceiro.DesabilitarUtilizarNumeroNfceInicial();
				this.frmNfceSincronismoFinanceiro.VerificarNumeroMaximoDeNfceECorrigirASerieNfce((long)notaFiscalSaidaNfceModel.NotaFiscalSaida.Numero);
				await Task.Run(delegate
				{
					this.ImprimirNFCE(venda, notaFiscalSaidaNfceModel, this.AbrirGavetaSeExistirPagamentoEmDinheiroOuCheque(venda.Pagamentos));
				});
			}
			// Runs after the receipt is printed: imports data, shows the change due, then after
			// 1.5 seconds checks paper.
			this.AtualizarTabela();
			this.EscreveDescricaoInformativa(MensagemTela.MensagemCaixaDisponivel);
			this.PagamentoPossuiTroco(venda.Pagamentos);
			this.EscreveDescricao("Venda transmitida com sucesso!", "");
			this.Refresh();
			await Task.Delay(1500);
			this.PoucoPapelImpressora();
			this.SemPapelImpressora();
			// Setting 18 at 0 asks for the customer document first; any other value puts the
			// cursor straight on the product field.
			if (FrmFrenteCaixaGenerico.ConfigIniciarCursorDiretoCampoProduto.CampoNumerico == 0m)
			{
				this.EscreveDescricao(MensagemTela.MensagemSolicitacaoCnpjContribuinte, "");
			}
			else
			{
				this.FuncaoProduto(true);
			}
			// SAT sales get their CFe key and time stored and a sync record created. It is
			// synchronised with the financial system only when that system is used, the PDV is not
			// third-party and synchronisation is on; otherwise the record waits with its initial
			// status.
			if (FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.Sat)
			{
				FrmFrenteCaixaGenerico.vendaService.IncluirVendaCfe(new VendaCfe
				{
					VendaId = venda.VendaId,
					ChaveCfe = dadosVenda.ChaveConsulta.Chave,
					DataHoraCfe = DataHoraRetotno.ObterDataHoraRetono(dadosVenda.TimeStamp)
				});
				CfeXml cfeXml = new CfeXml
				{
					Xml = dadosVenda.ArquivoCFeBase64Dec
				};
				cfeXml.Xml = dadosVenda.ArquivoCFeBase64Dec;
				// NumeroSessao comes back as text and must hold an integer for this parse.
				CfeSincronismoFinanceiro cfe = this.frmCfeSincronismoFinanceiro.IncluirCfeSincronismoFinanceiro(venda.VendaId, int.Parse(dadosVenda.NumeroSessao), dadosVenda.ChaveConsulta.NumeroCFe, (FrmFrenteCaixaGenerico.ConfigEhUtilizadoPorTerceiros.CampoNumerico == 1m) ? EnumCfeSincronismoStatus.Sincronizado : EnumCfeSincronismoStatus.Pendente, "");
				if (FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro.CampoNumerico == 1m && FrmFrenteCaixaGenerico.ConfigEhUtilizadoPorTerceiros.CampoNumerico == 0m)
				{
					try
					{
						if (FrmFrenteCaixaGenerico.ConfigSincronizarFinanceiro.CampoNumerico == 1m)
						{
							await Task.Run(delegate
							{
								this.frmCfeSincronismoFinanceiro.SincronizarNotaFiscalSaidaCfe(cfeXml, venda, int.Parse(dadosVenda.NumeroSessao), false);
							});
							if (this.frmCfeSincronismoFinanceiro.RetornoService.Sucesso)
							{
								this.frmCfeSincronismoFinanceiro.AlterarStatusSincronismoParaSincronizadoComSucesso(cfe.CfeSincronismoFinanceiroId);
							}
							else
							{
								this.frmCfeSincronismoFinanceiro.IncluirCfeHistoricoErroSincronismoFinanceiro(cfe.CfeSincronismoFinanceiroId, this.frmCfeSincronismoFinanceiro.RetornoService.Mensagem);
							}
						}
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Stores an authorised NFC-e with the manager's time, series, number, key and XML. The
		/// consumer fields are left empty. The series must be numeric text. A save error is shown
		/// on the description line and not rethrown.
		/// </summary>
		public void IncluirNFCE(RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas.NotaFiscalSaidaNfceModel notaFiscalSaidaNfceModel, Venda venda)
		{
			Nfce nfce = new Nfce
			{
				Venda = venda,
				DataHora = notaFiscalSaidaNfceModel.DataHoraRecebimentoSefaz,
				Status = EnumNfceStatus.Autorizada,
				Valor = venda.ObterSomaDoValorItem(),
				Serie = int.Parse(notaFiscalSaidaNfceModel.NotaFiscalSaida.Serie),
				Numero = (long)notaFiscalSaidaNfceModel.NotaFiscalSaida.Numero,
				Chave = notaFiscalSaidaNfceModel.ChaveNfce,
				CpfCnpjComsumidor = "",
				NomeConsumidor = "",
				Xml = new NfceXml
				{
					Xml = notaFiscalSaidaNfceModel.ArquivoXml
				}
			};
			try
			{
				FrmFrenteCaixaGenerico._nfceService.Incluir(nfce);
			}
			catch (Exception ex)
			{
				this.EscreveDescricao(ex.Message, "");
			}
		}

		public EnumStatusGerenciador VerificarStatusGerenciador()
		{
			return FrmFrenteCaixaGenerico.statusGerenciador;
		}

		/// <summary>
		/// Shows a manager status message. Desconhecido and Reservado each show a warning. Fechado
		/// shows the ready message and starts the integrator and the online updater. Other states
		/// leave the line empty.
		/// </summary>
		public void EscreverMensagemNfceOk(EnumStatusGerenciador statusGerenciador)
		{
			this.EscreveDescricao("", "");
			if (statusGerenciador == EnumStatusGerenciador.Desconhecido)
			{
				this.EscreveDescricao("Gerenciado NFCE fechado!", "");
				return;
			}
			if (statusGerenciador == EnumStatusGerenciador.Reservado)
			{
				this.EscreveDescricao("Gerenciado NFCE não está preparado para enviar NFCEs!", "");
				return;
			}
			if (statusGerenciador == EnumStatusGerenciador.Fechado)
			{
				this.EscreveDescricao("Gerenciado NFCE pronto para transmitir NFCEs !", "");
				this.ResolveChamadaDeIntegradorFinanceiro();
				this.ResolveChamadaDeAtualizadorOnline();
			}
		}

		/// <summary>
		/// Checks only CFe sync records with errors: orange when any exist, lime when none. It
		/// returns false without touching the label when the financial system is off.
		/// </summary>
		public bool ExisteSincronismoComErro()
		{
			if (FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro.CampoNumerico == 0m)
			{
				return false;
			}
			bool existeErroDeSincronismo = FrmFrenteCaixaGenerico.cfeSincronismoFinanceiroService.ObterTodosPorStatusErro().Count<CfeSincronismoFinanceiro>() > 0;
			this.lblStatusRetaguarda.BackColor = (existeErroDeSincronismo ? Color.Orange : Color.Lime);
			return existeErroDeSincronismo;
		}

		/// <summary>
		/// Prints a SAT receipt from its XML on the thermal printer, or writes an A4 PDF to the
		/// program folder when setting 8 is on. Parsing runs before the try, so a bad XML fails the
		/// calling task instead of showing a message. Thermal printing needs impressoraConfigurada
		/// and is skipped when it is null.
		/// </summary>
		public void ImprimirCFE(string xml, bool abrirGaveta)
		{
			QuateTor.Infra.Xml.XmlSat.Sats.Cfe cfe = CfeXmlLeitura.ObterCfe(xml);
			try
			{
				if (FrmFrenteCaixaGenerico.ConfigImprimeVendaA4.CampoNumerico == 0m)
				{
					if (FrmFrenteCaixaGenerico.impressoraConfigurada == null)
					{
						return;
					}
					ModeloVenda01.Imprimir(FrmFrenteCaixaGenerico.impressoraConfigurada, cfe, this.formasPagamento, FrmFrenteCaixaGenerico.operadorLogado.Nome, FrmFrenteCaixaGenerico.ConfigImpressaoEcologica.CampoNumerico == 1m, abrirGaveta);
				}
				else
				{
					ModeloVendaA4_01.GerarPDF(cfe, this.formasPagamento, Path.Combine(new string[]
					{
						Path.GetDirectoryName(Application.ExecutablePath)
					}), FrmFrenteCaixaGenerico.operadorLogado.Nome);
				}
			}
			catch (Exception ex)
			{
				MensagemTelaWindowsForms.Informacao(ex.Message);
			}
		}

		/// <summary>
		/// NFC-e counterpart of ImprimirCFE. It passes the QR-code consultation entry, which may be
		/// null when the file was missing. Errors are shown as information.
		/// </summary>
		public void ImprimirNFCE(Venda venda, RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas.NotaFiscalSaidaNfceModel notaFiscalSaidaNfce, bool abrirGaveta)
		{
			try
			{
				if (FrmFrenteCaixaGenerico.ConfigImprimeVendaA4.CampoNumerico == 0m)
				{
					if (FrmFrenteCaixaGenerico.impressoraConfigurada == null)
					{
						return;
					}
					ModeloVendaNfce01.Imprimir(FrmFrenteCaixaGenerico.impressoraConfigurada, venda, notaFiscalSaidaNfce, this.formasPagamento, FrmFrenteCaixaGenerico.operadorLogado.Nome, FrmFrenteCaixaGenerico.nfceConsultaQrCode, FrmFrenteCaixaGenerico.ConfigImpressaoEcologica.CampoNumerico == 1m, abrirGaveta);
				}
				else
				{
					ModeloVendaNfceA4_01.GerarPDF(venda, notaFiscalSaidaNfce, this.formasPagamento, FrmFrenteCaixaGenerico.operadorLogado.Nome, FrmFrenteCaixaGenerico.nfceConsultaQrCode, FrmFrenteCaixaGenerico.ConfigImpressaoEcologica.CampoNumerico == 1m, Path.Combine(new string[]
					{
						Path.GetDirectoryName(Application.ExecutablePath)
					}));
				}
			}
			catch (Exception ex)
			{
				MensagemTelaWindowsForms.Informacao(ex.Message);
			}
		}

		/// <summary>
		/// Loads the PDV printer. With none registered and A4 printing off, it waits 5 seconds and
		/// then warns. Otherwise it builds the printer configuration and keeps the resulting
		/// printer. It is async void and swallows errors, leaving impressoraConfigurada null on
		/// failure.
		/// </summary>
		public async void ConfigurarImpressora()
		{
			try
			{
				Impressora impressora = FrmFrenteCaixaGenerico.impressoraPdvService.ObterImpressora();
				if (impressora == null && FrmFrenteCaixaGenerico.ConfigImprimeVendaA4.CampoNumerico == 0m)
				{
					await Task.Delay(5000);
					this.EscreveDescricao("Impressora não cadastrada!", "");
				}
				else
				{
					new ImpressoraConfiguracao(impressora);
					FrmFrenteCaixaGenerico.impressoraConfigurada = ImpressoraConfiguracao.ObterImpressora();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Asks the printer whether paper is running low and, if so, shows a warning for 3 seconds
		/// while blocking the UI thread.
		/// </summary>
		public void PoucoPapelImpressora()
		{
			try
			{
				if (FrmFrenteCaixaGenerico.impressoraConfigurada == null)
				{
					return;
				}
				if (FrmFrenteCaixaGenerico.impressoraConfigurada.VerificarImpressoraAcabandoPapel())
				{
					this.EscreveDescricao("Pouco papel na impressora!", "");
					Thread.Sleep(3000);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same as PoucoPapelImpressora for an empty paper roll.
		/// </summary>
		public void SemPapelImpressora()
		{
			try
			{
				if (FrmFrenteCaixaGenerico.impressoraConfigurada == null)
				{
					return;
				}
				if (FrmFrenteCaixaGenerico.impressoraConfigurada.VerificarImpressoraSemPapel())
				{
					this.EscreveDescricao("Sem papel na impressora!", "");
					Thread.Sleep(3000);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Hook the subclass overrides to add the current item. ProdutoLocalizado calls it in
		/// barcode mode.
		/// </summary>
		public virtual void ChamarIncluirItem()
		{
		}

		/// <summary>
		/// Ignored while the consumer document is being changed; otherwise it drops the item being
		/// typed.
		/// </summary>
		public void Cancelamento()
		{
			if (!this.trocaConsumidorCpf)
			{
				this.CancelaItemAtual();
			}
		}

		/// <summary>
		/// Clears the item fields, grid selection and message, returns focus to the product field
		/// on the last grid row and locks the grid. It also clears cancelandoItem, which
		/// FuncaoCancelarItem sets again right after calling this.
		/// </summary>
		public void CancelaItemAtual()
		{
			this.cancelandoItem = false;
			this.txtProduto.Focus();
			this.LimpaTelaItens();
			this.dgvItens.ClearSelection();
			this.EscreveDescricao("", "");
			this.FuncaoProduto(false);
			this.PosicionarUltimoRegistroDoGrid();
			this.BloqueiaGrid();
		}

		/// <summary>
		/// Enters item-cancel mode when a sale is open and the operator, or a supervisor, allows
		/// it. Sales from orders cannot have items cancelled when setting 13 is 2. With no sale
		/// open a refusal shows for 2 seconds.
		/// </summary>
		public void FuncaoCancelarItem()
		{
			if (this.jaIncluiuCupom)
			{
				if (!this.TemPermissaoParaCancelarVendaOuItem())
				{
					return;
				}
				if (this.venda.Pedidos.Count<VendaPedido>() > 0 && FrmFrenteCaixaGenerico.ConfigUsarLiberarAlterarVendaDePDV.CampoNumerico == 2m)
				{
					return;
				}
				this.CancelaItemAtual();
				this.cancelandoItem = true;
				this.FuncaoProduto(false);
				this.EscreveDescricao(MensagemTela.Mensagem1FuncaoCancelaItem, MensagemTela.Mensagem2FuncaoCancelaItem);
				return;
			}
			else
			{
				this.EscreveDescricao("Solicitação não pode ser atendida!", "");
				Thread.Sleep(2000);
				this.EscreveDescricao("", "");
			}
		}

		/// <summary>
		/// Operators of any type other than Operador may cancel directly. A plain operator needs a
		/// supervisor login, which succeeds when the returned operator has a non-empty name.
		/// </summary>
		public bool TemPermissaoParaCancelarVendaOuItem()
		{
			if (FrmFrenteCaixaGenerico.operadorLogado.TipoOperador != EnumTipoOperador.Operador)
			{
				return true;
			}
			FrmSupervisorLogar frmSupervisorLogar = new FrmSupervisorLogar();
			frmSupervisorLogar.ShowDialog();
			return !string.IsNullOrEmpty(frmSupervisorLogar.ObterOperadorLogado().Nome);
		}

		/// <summary>
		/// The supervisor menu opens first, but SupervisorMenu returns at once while a sale is
		/// open. With a sale open it asks permission and then waits for [Enter] to cancel or [ESC]
		/// to keep the sale.
		/// </summary>
		public void FuncaoCancelarCupom()
		{
			this.SupervisorMenu();
			if (this.jaIncluiuCupom)
			{
				if (!this.TemPermissaoParaCancelarVendaOuItem())
				{
					return;
				}
				this.CancelaItemAtual();
				this.cancelandoCupom = true;
				this.EscreveDescricao("Cancelamento de Cupom", "Para cancelar o cupom tecle [Enter] ou [ESC] para continuar.");
				this.FuncaoProduto(false);
				return;
			}
			else
			{
				this.EscreveDescricao("", "");
			}
		}

		/// <summary>
		/// Cancels the grid row's item in the database and marks it inactive in the sale, then
		/// refreshes the total. The index must point at an active item row, because
		/// ObterItemGridPorIndex returns null otherwise. ToList copies the list but holds the same
		/// item objects, so setting Ativo changes the sale's item.
		/// </summary>
		public VendaItem CancelarItem(int itemIndex)
		{
			VendaItem itemSelecionado = this.ObterItemGridPorIndex(itemIndex);
			FrmFrenteCaixaGenerico.vendaItemService.Cancelar(itemSelecionado.VendaItemId);
			this.venda.Itens.ToList<VendaItem>().Find((VendaItem x) => x.VendaItemId == itemSelecionado.VendaItemId).Ativo = false;
			this.VisualizaValorVenda();
			this.CancelaItemAtual();
			return itemSelecionado;
		}

		/// <summary>
		/// Saves the item's discount and re-adds it to the sale so the collection holds the updated
		/// object.
		/// </summary>
		public void DescontoNoItem(VendaItem vendaItem)
		{
			FrmFrenteCaixaGenerico.vendaItemService.DefinirDesconto(vendaItem);
			this.venda.Itens.Remove(vendaItem);
			this.venda.Itens.Add(vendaItem);
		}

		/// <summary>
		/// Loads payment forms from the service, passing true, for use by FrmPagamento and the
		/// printers.
		/// </summary>
		public void PreencheFormasPagamento()
		{
			this.formasPagamento = new List<FormaPagamento>();
			this.formasPagamento = FrmFrenteCaixaGenerico.formaPagamentoService.ObterTodos(true);
		}

		public void PreencheCartoes()
		{
			this.cartoes = new List<Cartao>();
			this.cartoes = FrmFrenteCaixaGenerico.cartaoService.ObterTodos();
		}

		/// <summary>
		/// Raises the maximum received message size to int.MaxValue (2147483647 bytes) on a SAT
		/// service client. Basic and WS HTTP bindings are set directly. Any other binding is
		/// rebuilt as a custom binding with every transport element raised.
		/// </summary>
		public void MaximizaQuantidadesDadosAcessoRemoto()
		{
			SatServServiceClient satServiceClient = new SatServServiceClient();
			System.ServiceModel.Channels.Binding binding = satServiceClient.Endpoint.Binding;
			if (binding is BasicHttpBinding)
			{
				((BasicHttpBinding)binding).MaxReceivedMessageSize = 2147483647L;
				return;
			}
			if (binding is WSHttpBinding)
			{
				((WSHttpBinding)binding).MaxReceivedMessageSize = 2147483647L;
				return;
			}
			CustomBinding customBinding = new CustomBinding(binding);
			for (int i = 0; i < customBinding.Elements.Count; i++)
			{
				if (customBinding.Elements[i] is TransportBindingElement)
				{
					((TransportBindingElement)customBinding.Elements[i]).MaxReceivedMessageSize = 2147483647L;
				}
			}
			satServiceClient.Endpoint.Binding = customBinding;
		}

		/// <summary>
		/// Drops the current sale. A sale in payment-finishing status is only reset on screen.
		/// Otherwise it needs an open receipt; then it deletes the sale, hands its orders back,
		/// cancels its NFC-e on the manager and resets the screen. Returns false only when there
		/// was nothing to cancel.
		/// </summary>
		public bool CancelarVenda()
		{
			if (this.venda.Status == EnumVendaStatus.FinalizarPagamento)
			{
				this.PrepararNovaVenda();
				this.LimpaTelaGeral();
			}
			else
			{
				if (!this.jaIncluiuCupom)
				{
					return false;
				}
				FrmFrenteCaixaGenerico.vendaService.Excluir(this.venda.VendaId);
				this.RetornarStatusDosPedidos(this.venda.Pedidos);
				this.ExcluirNFCE();
				this.LimpaTelaGeral();
				this.PrepararNovaVenda();
			}
			this.jaIncluiuCupom = false;
			this.cancelandoCupom = false;
			return true;
		}

		/// <summary>
		/// Hands imported orders back. Quotes go back to awaiting payment and other orders to open.
		/// Order ids are cast to int for the service.
		/// </summary>
		public void RetornarStatusDosPedidos(IEnumerable<VendaPedido> pedidos)
		{
			foreach (VendaPedido current in pedidos)
			{
				if (current.TipoPedido == EnumVendaPedidoTipo.Orcamento)
				{
					FrmFrenteCaixaGenerico.pedidoClienteAppService.AlterarParaStatusAguardandoPagamento((int)current.PedidoId, FrmFrenteCaixaGenerico.EmpresaLogada.EmpresaId);
				}
				else
				{
					FrmFrenteCaixaGenerico.pedidoClienteAppService.AlterarParaStatusAberto((int)current.PedidoId, FrmFrenteCaixaGenerico.EmpresaLogada.EmpresaId);
				}
			}
		}

		/// <summary>
		/// NFC-e only: tells the manager the sale was deleted and clears the retry flag, so the
		/// next FinalizarVenda shows the payment screen again.
		/// </summary>
		public void ExcluirNFCE()
		{
			if (FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.Sat)
			{
				return;
			}
			this.frmNfceSincronismoFinanceiro.SincronizarNotaFiscalSaidaNfceExluida(this.venda.VendaId, this.venda.PdvId);
			this.transmitirNovamenteNfce = false;
		}

		/// <summary>
		/// Puts the current cell on column 1 of the last row; this does nothing when the grid is
		/// empty.
		/// </summary>
		public void PosicionarUltimoRegistroDoGrid()
		{
			if (dgvItens.RowCount > 0)
				dgvItens.CurrentCell = dgvItens.Rows[this.dgvItens.Rows.Count - 1].Cells[1];
		}

		/// <summary>
		/// Opens the connection setup dialog for each of the PDV, file and e-mail databases that
		/// cannot be reached.
		/// </summary>
		public void ConfigurarBancosDeDados()
		{
			if (!this.ExisteBancoDadosPDV())
			{
				this.ConfigurarBancoDadosPdv();
			}
			if (!this.ExisteBancoDadosArquivo())
			{
				this.ConfigurarBancoDadosArquivo();
			}
			if (!this.ExisteBancoDadosEmail())
			{
				this.ConfigurarBancoDadosEmail();
			}
		}

		/// <summary>
		/// Needs the connection file and a readable export table.
		/// </summary>
		public bool ExisteBancoDadosArquivo()
		{
			return QuateTor.UI.Comum.Views.FrmBD.ExisteArquivoBD() && FrmFrenteCaixaGenerico.exportacaoPdvRemessaService.VerificarExistenciaTabelaExportacaoPdvRemessa();
		}

		/// <summary>
		/// Besides checking the PDV table, this registers an NFCE.FDB connection in the same folder
		/// and with the same credentials as the PDV database. Example: PDV at a folder's PDV.FDB
		/// gives NFCE.FDB in that folder, with the host defaulting to localhost when empty.
		/// </summary>
		public bool ExisteBancoDadosPDV()
		{
			if (!QuateTor.UI.Comum.Views.FrmBD.ExisteArquivoBD())
			{
				return false;
			}
			QuateTor.Domain.Entities.Geral.BancoDados.BD bD = QuateTor.Domain.ValueObjects.Geral.BancoDados.ObterPorTipoBd(EnumTipoBD.PDV);
			QuateTor.Domain.ValueObjects.Geral.BancoDados.IncluirBd(new QuateTor.Domain.Entities.Geral.BancoDados.BD
			{
				DataSource = ((string.IsNullOrEmpty(bD.DataSource) ? "localhost" : bD.DataSource)),
				DataBase = Path.Combine(Path.GetDirectoryName(bD.DataBase), "NFCE.FDB"),
				UserID = bD.UserID,
				Password = bD.Password,
				Remoto = bD.Remoto,
				Porta = bD.Porta,
				TipoBD = EnumTipoBD.NFCE
			});
			return FrmFrenteCaixaGenerico.pdvService.VerificarExistenciaTabelaPdv();
		}

		/// <summary>
		/// When the financial system is used, this points the shared Firebird connection at its
		/// database (host defaulting to localhost) and tests it with a read. A failure shows where
		/// to fix the path and returns false.
		/// </summary>
		public bool ExisteBancoDadosFinanceiro()
		{
			if (FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro.CampoNumerico == 1m)
			{
				QuateTor.Domain.Entities.Geral.BancoDados.BD bD = QuateTor.Domain.ValueObjects.Geral.BancoDados.ObterPorTipoBd(EnumTipoBD.Financeiro);
				if (bD != null)
				{
					RalsaLia.Common.ValueObjects.BancoDadosFirebirdStatic.DefinirBancoDadosFirebird(new RalsaLia.Common.ValueObjects.BancoDadosFirebird
					{
						DataSource = ((string.IsNullOrEmpty(bD.DataSource) ? "localhost" : bD.DataSource)),
						DataBase = bD.DataBase,
						UserID = bD.UserID,
						Password = bD.Password,
						Remoto = bD.Remoto,
						Porta = bD.Porta
					});
				}
				try
				{
					FrmFrenteCaixaGenerico.pdvFinanceiroService.ObterTodos();
				}
				catch (Exception ex)
				{
					MensagemTelaWindowsForms.Erro(string.Format("Dificuldade ao tentar conectar no banco de dados do sistema Financeiro. Verifique se o caminho do banco de dados está correto, no sistema Configurador PDV no menu Configurações Banco de Dados. \n\n{0}", ex.Message));
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// True in any non-SAT mode; in SAT mode it needs the connection file and the SAT table.
		/// </summary>
		public bool ExisteBancoDadosSat()
		{
			return FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.TipoTransmissaoSefaz != EnumTipoTransmissaoSefaz.Sat || (QuateTor.UI.Comum.Views.FrmBD.ExisteArquivoBD() && FrmFrenteCaixaGenerico.satService.VerificarExistenciaTabelaSat());
		}

		/// <summary>
		/// In NFC-e mode this creates the sync form when missing and reads its initial
		/// configuration; any exception counts as not reachable.
		/// </summary>
		public bool ExisteBancoDadosNfce()
		{
			if (FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.Sat)
			{
				return true;
			}
			if (!QuateTor.UI.Comum.Views.FrmBD.ExisteArquivoBD())
			{
				return false;
			}
			try
			{
				if (this.frmNfceSincronismoFinanceiro == null)
				{
					this.frmNfceSincronismoFinanceiro = new QuateTor.UI.Comum.Views.FrmNFCeSincronismoFinanceiro();
				}
				this.frmNfceSincronismoFinanceiro.ObterConfiguracaoInicial();
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Probes the e-mail database by reading record 1; an exception means it is not reachable.
		/// </summary>
		public bool ExisteBancoDadosEmail()
		{
			if (!QuateTor.UI.Comum.Views.FrmBD.ExisteArquivoBD())
			{
				return false;
			}
			try
			{
				FrmFrenteCaixaGenerico.emailControleEnvioService.ObterPorId(1);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public void ConfigurarBancoDadosArquivo()
		{
			this.frmBD = new QuateTor.UI.Comum.Views.FrmBD(EnumTipoBD.Arquivo);
			this.frmBD.ShowDialog();
		}

		public void ConfigurarBancoDadosPdv()
		{
			this.frmBD = new QuateTor.UI.Comum.Views.FrmBD(EnumTipoBD.PDV);
			this.frmBD.ShowDialog();
		}

		/// <summary>
		/// The dialog is skipped in remote mode (value 2) and in local mode (value 1) when the SAT
		/// database answers. Any other value, or local mode without the database, opens it.
		/// </summary>
		public void ConfigurarBancoDadosSat()
		{
			if (FrmFrenteCaixaGenerico.ConfigTipoTrasmissaoSat.CampoNumerico == 2m || (this.ExisteBancoDadosSat() && FrmFrenteCaixaGenerico.ConfigTipoTrasmissaoSat.CampoNumerico == 1m))
			{
				return;
			}
			this.frmBD = new QuateTor.UI.Comum.Views.FrmBD(EnumTipoBD.SAT);
			this.frmBD.ShowDialog();
		}

		public void ConfigurarBancoDadosNfce()
		{
			if (FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.Sat || this.ExisteBancoDadosNfce())
			{
				return;
			}
			this.frmBD = new QuateTor.UI.Comum.Views.FrmBD(EnumTipoBD.NFCE);
			this.frmBD.ShowDialog();
		}

		public void ConfigurarBancoDadosEmail()
		{
			this.frmBD = new QuateTor.UI.Comum.Views.FrmBD(EnumTipoBD.Email);
			this.frmBD.ShowDialog();
		}

		/// <summary>
		/// Fills the footer. The SAT status light queries the device on every call in SAT mode; in
		/// NFC-e mode it is lime only when the manager status is Fechado.
		/// </summary>
		public void PreencheRodaPe()
		{
			this.lblVersao.Text = FrmFrenteCaixaGenerico.versaoPdvService.ObterVersaoPdv().Versao;
			this.lblCaixa.Text = string.Format("Cx: {0}", FrmFrenteCaixaGenerico.pdv.PdvId.ToString("000"));
			this.lblOperadorLogado.Text = string.Format("Ope: {0}", FrmFrenteCaixaGenerico.operadorLogado.Nome);
			this.lblDate.Text = this.dataSistema.ToString("dd/MM/yyyy");
			if (FrmFrenteCaixaGenerico.EmpresaLogada.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.Sat)
			{
				this.lblStatusSat.BackColor = (this.SatCarregado() ? Color.Lime : Color.Silver);
				return;
			}
			this.lblStatusSat.BackColor = ((this.VerificarStatusGerenciador() == EnumStatusGerenciador.Fechado) ? Color.Lime : Color.Silver);
		}

		/// <summary>
		/// Opens the supervisor menu only while no receipt is open.
		/// </summary>
		public virtual void SupervisorMenu()
		{
			if (this.jaIncluiuCupom)
			{
				return;
			}
			this.frmSupervisorMenu = new FrmSupervisorMenu(FrmFrenteCaixaGenerico.operadorLogado);
			ConfiguraComponenteView.OpenFormRetorno(this.frmSupervisorMenu);
		}

		/// <summary>
		/// Locks the customer field, shows the customer and moves on to the consumer document
		/// field.
		/// </summary>
		public void ClienteLocalizado(Cliente cliente)
		{
			this.txtCliente.Enabled = false;
			FrmFrenteCaixaGenerico.clienteCupom = cliente;
			this.VisualizarCliente();
			this.gbxConsumidorCpfCnpj.Visible = true;
			this.FuncaoConsumidor();
		}

		/// <summary>
		/// Must be called by the subclass before any method that touches dgvItens.
		/// </summary>
		public void VinculaGridClasseHerdada(DataGridView pDgvItens)
		{
			this.dgvItens = pDgvItens;
		}

		/// <summary>
		/// Opens the customer search and applies the confirmed customer to the receipt. venda must
		/// already exist, and an open sale is also updated in the database with the new recipient.
		/// </summary>
		public void PesquisarClineteNome(string textoPesquisa = "")
		{
			this.frmClientePesquisa = new FrmClientePesquisa(FrmFrenteCaixaGenerico.clienteService, textoPesquisa);
			ConfiguraComponenteView.OpenFormRetorno(this.frmClientePesquisa);
			if (this.frmClientePesquisa.clienteConfirmado.ClienteId > 0L)
			{
				FrmFrenteCaixaGenerico.clienteCupom = this.frmClientePesquisa.clienteConfirmado;
				this.venda.Cliente = this.frmClientePesquisa.clienteConfirmado;
				this.ClienteLocalizado(FrmFrenteCaixaGenerico.clienteCupom);
				if (this.jaIncluiuCupom)
				{
					this.venda.Destinatario = this.GerarVendaDestinatario(FrmFrenteCaixaGenerico.clienteCupom);
					FrmFrenteCaixaGenerico.vendaService.RedefinirCliente(this.venda);
				}
			}
		}

		/// <summary>
		/// Looks a customer up by the typed value through ClientePesquisa.
		/// </summary>
		public virtual Cliente ObterCliente(string valor)
		{
			return new ClientePesquisa(FrmFrenteCaixaGenerico.clienteService).ObterCliente(valor);
		}

		public virtual void LimpaCamposCliente()
		{
			this.txtCliente.Text = string.Empty;
			this.txtConsumidorCpfCnpj.Text = string.Empty;
			this.txtNomeCliente.Text = string.Empty;
		}

		/// <summary>
		/// Shows the customer's CNPJ, or CPF when the CNPJ is empty, and its company name or trade
		/// name. Without a customer it shows the typed consumer document.
		/// </summary>
		public void VisualizarCliente()
		{
			this.txtCliente.Text = "";
			this.txtNomeCliente.Text = "";
			if (FrmFrenteCaixaGenerico.clienteCupom != null)
			{
				this.txtCliente.Text = TextoFormatacao.CpfCnpjFormatacao((string.IsNullOrEmpty(FrmFrenteCaixaGenerico.clienteCupom.Cnpj)) ? FrmFrenteCaixaGenerico.clienteCupom.Cpf : FrmFrenteCaixaGenerico.clienteCupom.Cnpj);
				this.txtNomeCliente.Text = (string.IsNullOrEmpty(FrmFrenteCaixaGenerico.clienteCupom.RazaoSocial) ? FrmFrenteCaixaGenerico.clienteCupom.NomeFantasia : FrmFrenteCaixaGenerico.clienteCupom.RazaoSocial);
				return;
			}
			if (!string.IsNullOrEmpty(this.txtConsumidorCpfCnpj.Text))
			{
				this.txtCliente.Text = TextoFormatacao.CpfCnpjFormatacao(this.txtConsumidorCpfCnpj.Text);
			}
		}

		/// <summary>
		/// The search result is reloaded by id so the item gets the full product record.
		/// </summary>
		public void PesquisarProdutoDescricao(string textoPesquisa = "")
		{
			this.frmProdutoPesquisa = new FrmProdutoPesquisa(FrmFrenteCaixaGenerico.produtoService, textoPesquisa);
			ConfiguraComponenteView.OpenFormRetorno(this.frmProdutoPesquisa);
			if (this.frmProdutoPesquisa.produtoConfirmado.ProdutoId > 0L)
			{
				this.produtoSelecionado = FrmFrenteCaixaGenerico.produtoService.ObterPorId(this.frmProdutoPesquisa.produtoConfirmado.ProdutoId);
				this.ProdutoLocalizado(this.produtoSelecionado);
			}
		}

		/// <summary>
		/// Prepares an item for the product and shows it. In barcode mode a valid product is added
		/// right away through ChamarIncluirItem, while an invalid one shows its errors.
		/// </summary>
		public void ProdutoLocalizado(Produto produto)
		{
			this.produtoSelecionado = produto;
			this.PrepararNovoItem();
			this.VisualizaProduto();
			this.ItemAtual();
			this.txtProduto.Enabled = false;
			this.txtProduto.BackColor = Color.White;
			this.FuncaoQuantidade();
			ProdutoEmpresa.DefinirEmpresa(this.produtoSelecionado, FrmFrenteCaixaGenerico.EmpresaLogada);
			if (FrmFrenteCaixaGenerico.ConfigUtilizarCodigoBarras.CampoNumerico == 1m && this.produtoSelecionado.IsValid())
			{
				this.ChamarIncluirItem();
				return;
			}
			if (FrmFrenteCaixaGenerico.ConfigUtilizarCodigoBarras.CampoNumerico == 1m && !this.produtoSelecionado.IsValid())
			{
				this.VisualizarMensagensErroItem(this.produtoSelecionado.ValidationResult);
			}
		}

		/// <summary>
		/// Looks a product up using the configured search mode; a scale may be passed for weighed
		/// items.
		/// </summary>
		public Produto ObterProduto(string valor, Balanca balanca = null)
		{
			return new ProdutoPesquisa(FrmFrenteCaixaGenerico.produtoService, FrmFrenteCaixaGenerico.pesquisarCodigoReferenciaBarras).ObterProduto(valor, balanca);
		}

		/// <summary>
		/// Fills product, price and description. The quantity becomes 1 only when it was 0, so a
		/// quantity typed before the product is kept. Both discounts are reset.
		/// </summary>
		public void VisualizaProduto()
		{
			this.txtProduto.Text = "";
			this.EscreveDescricao("", "");
			if (this.produtoSelecionado != null)
			{
				this.txtProduto.Text = ProdutoVisualiza.ObterVisualizacaoProdutoRetorno(this.produtoSelecionado, FrmFrenteCaixaGenerico.visualizaCodigoReferenciaBarras);
				this.EscreveDescricao(this.produtoSelecionado.Descricao + " - " + this.produtoSelecionado.UnidadeMedida, "");
				this.txtValorUnitario.Text = this.produtoSelecionado.ValorVenda.ToString("N");
				this.txtQuantidade.Value = ((this.txtQuantidade.Value == 0m) ? 1m : this.txtQuantidade.Value);
				this.txtDescontoPercentual.Value = 0.0m;
				this.txtDescontoReal.Value = 0.0m;
			}
		}

		/// <summary>
		/// Clears customer, seller, total and item fields and empties the grid rows; it needs
		/// dgvItens set.
		/// </summary>
		public void LimpaTelaGeral()
		{
			this.lblMensagemInformativa.Text = "";
			this.txtCliente.Text = "";
			this.cmbOperador.Text = "";
			this.txtNomeCliente.Text = "";
			this.txtConsumidorCpfCnpj.Text = "";
			this.txtValorTotalVenda.Text = "";
			this.gbxConsumidorCpfCnpj.Visible = false;
			this.LimpaTelaItens();
			this.dgvItens.Rows.Clear();
		}

		public void LimpaTelaItens()
		{
			this.txtProduto.Text = "";
			this.txtQuantidade.Text = "";
			this.EscreveDescricao("", "");
			this.cmbTabelaPreco.Text = "";
			this.txtValorUnitario.Text = "";
			this.txtDescontoPercentual.Text = "";
			this.txtDescontoReal.Text = "";
			this.txtValorItem.Text = "";
		}

		/// <summary>
		/// Lists every price item of every table that covers the product for the operator's
		/// company.
		/// </summary>
		public void PreencherTabelaPreco(string produtoCodigo)
		{
			IEnumerable<TabelaPreco> enumerable = FrmFrenteCaixaGenerico.tabelaPrecoService.ObterTodosPorEmpresaEProduto(FrmFrenteCaixaGenerico.operadorLogado.Empresa.EmpresaId, produtoCodigo);
			this.cmbTabelaPreco.Items.Clear();
			foreach (TabelaPreco current in enumerable)
			{
				foreach (TabelaPrecoItem current2 in current.Itens)
				{
					this.cmbTabelaPreco.Items.Add(current2);
				}
			}
		}

		/// <summary>
		/// Binds the seller combo to the company's operators.
		/// </summary>
		public void PreencherVendedores()
		{
			this.cmbOperador.DataSource = FrmFrenteCaixaGenerico.operadorService.ObterTodosPorEmpresa(FrmFrenteCaixaGenerico.EmpresaLogada.EmpresaId);
		}

		/// <summary>
		/// Restores an open sale on screen. Both its customer and its seller must be present. The
		/// customer is reloaded from the database.
		/// </summary>
		public void PreencherTelaVendaAberta(Venda venda)
		{
			FrmFrenteCaixaGenerico.clienteCupom = FrmFrenteCaixaGenerico.clienteService.ObterPorId(venda.Cliente.ClienteId);
			this.vendedorSelecionado = venda.Vendedor;
			this.cmbOperador.SelectedValue = this.vendedorSelecionado.OperadorId;
			this.VisualizarCliente();
			this.txtConsumidorCpfCnpj.Text = TextoFormatacao.CpfCnpjFormatacao(venda.ConsumidorCpfCnpj);
			this.PreencheFormasPagamento();
			this.PreencheCartoes();
			this.VisualizaValorVenda();
			this.BloqueiaGrid();
		}

		/// <summary>
		/// Writes the two message lines. An empty or blank second line switches to the large
		/// single-line font; otherwise both lines use the two-line font. descricao2 must not be
		/// null, since it is trimmed. Refresh paints at once, so the text appears even during the
		/// blocking sleeps used by callers.
		/// </summary>
		public void EscreveDescricao(string descricao1, string descricao2 = "")
		{
			this.lblDescricao1.Text = string.Empty;
			this.lblDescricao2.Text = string.Empty;
			if (string.IsNullOrEmpty(descricao2.Trim()))
			{
				this.DescricaoUmaLinha();
				this.lblDescricao1.Text = descricao1;
			}
			else
			{
				this.DescricaoMultLinha();
				this.lblDescricao1.Text = descricao1;
				this.lblDescricao2.Text = descricao2;
			}
			this.lblDescricao1.Refresh();
			this.lblDescricao2.Refresh();
		}

		/// <summary>
		/// Saves the current message so PreencherDescricaoAnterior can put it back after a
		/// temporary one.
		/// </summary>
		public void ObterDescricaoAtual()
		{
			this.desc1 = this.lblDescricao1.Text;
			this.desc2 = this.lblDescricao2.Text;
		}

		public void PreencherDescricaoAnterior()
		{
			this.EscreveDescricao(this.desc1, this.desc2);
		}

		public void EscreveDescricaoInformativa(string mensagem)
		{
			this.lblMensagemInformativa.Text = mensagem;
			this.lblMensagemInformativa.Refresh();
		}

		/// <summary>
		/// Shows the sale total from its items, formatted with "N"; nothing changes when no sale
		/// exists.
		/// </summary>
		public void VisualizaValorVenda()
		{
			if (this.venda != null)
			{
				this.txtValorTotalVenda.Text = this.venda.ObterSomaDoValorItem().ToString("N");
			}
		}

		/// <summary>
		/// Asks the SAT device, locally or through the remote service, whether it responds. Code
		/// "08000" gives true. A null code shows the SEFAZ message and gives false, and any other
		/// code gives false.
		/// </summary>
		public bool SatCarregado()
		{
			ConsultarSAT consultarSAT;
			if (FrmFrenteCaixaGenerico.ConfigTipoTrasmissaoSat.CampoNumerico == 1m)
			{
				consultarSAT = ConsultandoSat.Consultar(FrmFrenteCaixaGenerico.satSessaoService.ObterNovaSessao(), "", FrmFrenteCaixaGenerico.sat.TipoChamadaDll);
			}
			else
			{
				consultarSAT = FrmFrenteCaixaGenerico.satServService.ConsultarSAT();
			}
			if (consultarSAT.Eeeee == null)
			{
				this.EscreveDescricao(consultarSAT.MensagemSefaz, "");
			}
			else if (consultarSAT.Eeeee.Equals("08000"))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads the SAT operational status and exits the program unless the reply code is "10000"
		/// and the state is Desbloqueado. On success it starts the helper programs, takes the
		/// device clock as dataSistema, stores the layout version and shows a two-line summary for
		/// 5 seconds.
		/// </summary>
		public bool StatusOperacionalSat()
		{
			ConsultarStatusOperacional consultarStatusOperacional = new ConsultarStatusOperacional();
			if (FrmFrenteCaixaGenerico.ConfigTipoTrasmissaoSat.CampoNumerico == 1m)
			{
				try
				{
					// Local mode without a registered SAT returns false at once. An exception
					// keeps the empty reply, which then leads to the exit below.
					if (FrmFrenteCaixaGenerico.sat == null)
					{
						this.EscreveDescricao("SAT não cadastrado!", "");
						return false;
					}
					consultarStatusOperacional = ConsultandoStatusOperacional.Consultar(FrmFrenteCaixaGenerico.satSessaoService.ObterNovaSessao(), FrmFrenteCaixaGenerico.sat.SatConfiguracao.CodigoAtivacao, "", FrmFrenteCaixaGenerico.sat.TipoChamadaDll);
				}
				catch
				{
					this.EscreveDescricao("Problema ao tentar obter código de ativação ou consultar o status operacional", "");
				}
			}
			else
			{
				consultarStatusOperacional = FrmFrenteCaixaGenerico.satServService.ConsultarStatusOperacional();
			}
			if (string.IsNullOrEmpty(consultarStatusOperacional.Eeeee))
			{
				this.EscreveDescricao(consultarStatusOperacional.EstadoOperacional, "");
				Thread.Sleep(5000);
				Environment.Exit(0);
			}
			else if (consultarStatusOperacional.Eeeee.Equals("10000"))
			{
				this.ResolveChamadaDeIntegradorFinanceiro();
				this.ResolveChamadaDeAtualizadorOnline();
				this.Focus();
				this.dataSistema = DataHoraRetotno.ObterDataHoraRetono(consultarStatusOperacional.DhAtual);
				EnumStatusOperacionalSat enumStatusOperacionalSat;
				Enum.TryParse<EnumStatusOperacionalSat>(consultarStatusOperacional.EstadoOperacional, true, out enumStatusOperacionalSat);
				string text = string.Format("Sat {0}, bateria {1}, memória total {2}, ", consultarStatusOperacional.StatusLan, consultarStatusOperacional.NivelBaterial, consultarStatusOperacional.MtTotal);
				string text2 = string.Format("memória utilizada {0}, estado {1}, Versão layout {2} ", consultarStatusOperacional.MtUsada, enumStatusOperacionalSat.ToString().Replace("_", " "), consultarStatusOperacional.VerLayout);
				// Turns the version into the two-decimal, dot-separated form, assuming a culture
				// with a comma decimal separator. Example: "0.8" becomes "0,8", parses as 0.8,
				// formats as "0,80" and is stored as "0.80".
				FrmFrenteCaixaGenerico.versaoLayout = decimal.Parse(consultarStatusOperacional.VerLayout.Replace(".", ",")).ToString("N").Replace(",", ".");
				if (enumStatusOperacionalSat == EnumStatusOperacionalSat.Desbloqueado)
				{
					this.EscreveDescricao(text.ToLower(), text2.ToLower());
				}
				else
				{
					this.EscreveDescricao("Mensagem: SAT, " + enumStatusOperacionalSat.ToString().Replace("_", " "), "");
					Thread.Sleep(4000);
					this.frmStatusOperacionalSat = new FrmStatusOperacionalSat(consultarStatusOperacional);
					this.frmStatusOperacionalSat.ShowDialog();
					Environment.Exit(0);
				}
				// Blocks the UI thread for 5 seconds so the summary can be read, then brings the
				// form to the front.
				Thread.Sleep(5000);
				this.Activate();
				this.TopLevel = true;
			}
			else
			{
				this.EscreveDescricao(consultarStatusOperacional.Mensagem + consultarStatusOperacional.MensagemSefaz, "");
				Thread.Sleep(5000);
				Environment.Exit(0);
			}
			return true;
		}

		public bool ExisteVendaAberta()
		{
			return FrmFrenteCaixaGenerico.vendaService.ObterVendaAberto() != null;
		}

		public bool ExisteCaixaAberto()
		{
			return FrmFrenteCaixaGenerico.fluxoCaixaService.ExisteCaixaAberto();
		}

		/// <summary>
		/// Makes sure a cash session is open. An open one starts a new sale. Automatic opening
		/// creates one without asking. A plain operator is refused. Other operators get the opening
		/// dialog and succeed only if a session exists afterwards.
		/// </summary>
		public bool ResolverCaixaAberto()
		{
			if (this.ExisteCaixaAberto())
			{
				this.PrepararNovaVenda();
				this.LimpaTelaGeral();
				this.EscreveDescricaoInformativa(MensagemTela.MensagemCaixaDisponivel);
				return true;
			}
			if (FrmFrenteCaixaGenerico.ConfigFluxoCaixaAutomatico.CampoNumerico == 1m)
			{
				this.frmFluxoCaixaAbertura = new FrmFluxoCaixaAbertura(FrmFrenteCaixaGenerico.operadorLogado);
				this.frmFluxoCaixaAbertura.Incluir();
				this.FuncaoCliente(false);
				return true;
			}
			if (FrmFrenteCaixaGenerico.operadorLogado.TipoOperador == EnumTipoOperador.Operador)
			{
				this.EscreveDescricao(MensagemTela.MensagemNaoExisteCaixaAberto, "");
				return false;
			}
			this.EscreveDescricaoInformativa("");
			this.AbrirCaixa(MensagemTela.MensagemNaoExisteCaixaAberto);
			if (FrmFrenteCaixaGenerico.fluxoCaixaService.ExisteCaixaAberto())
			{
				this.FuncaoCliente(false);
				return true;
			}
			this.EscreveDescricao(MensagemTela.MensagemNaoExisteCaixaAberto, "");
			return false;
		}

		/// <summary>
		/// Hook returning true here; subclasses override it to restore an open sale, and the order
		/// import calls it after adding the items.
		/// </summary>
		public virtual bool ResolverVendaAberta()
		{
			return true;
		}

		/// <summary>
		/// Reloads the first PDV; without one it shows the setup message and returns false.
		/// </summary>
		public bool ResolverPdv()
		{
			FrmFrenteCaixaGenerico.pdv = FrmFrenteCaixaGenerico.pdvService.ObterTodos().FirstOrDefault<Pdv>();
			if (FrmFrenteCaixaGenerico.pdv == null)
			{
				this.EscreveDescricao("Não Existe PDV Vinculado!", "Favor Vincular PDV no Sistema Configurador PDV.");
				this.Refresh();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Passes this form to MovimentoPendente; a false result shows the pending-movement
		/// message.
		/// </summary>
		public bool ResolverMovimentoPendente()
		{
			MovimentoPendente movimentoPendente = new MovimentoPendente();
			if (!movimentoPendente.ResolverMovimentoPendente(this))
			{
				this.EscreveDescricao(MensagemTela.MensagemMovimentoPendente, "");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Shows the cash-opening dialog with an optional message and reports whether a session is
		/// open afterwards.
		/// </summary>
		public bool AbrirCaixa(string mensagem = "")
		{
			FrmFrenteCaixaGenerico.pdv = FrmFrenteCaixaGenerico.pdvService.ObterTodos().FirstOrDefault<Pdv>();
			this.frmFluxoCaixaAbertura = new FrmFluxoCaixaAbertura(FrmFrenteCaixaGenerico.operadorLogado);
			if (!string.IsNullOrEmpty(mensagem))
			{
				this.frmFluxoCaixaAbertura.EscreveDescricao(mensagem, "Informe o valor p/ abertura [Enter] Confirma [ESC] Sair");
			}
			ConfiguraComponenteView.OpenFormRetorno(this.frmFluxoCaixaAbertura);
			if (this.ExisteCaixaAberto())
			{
				this.EscreveDescricao("Informe o Código do Cliente/CPF/CNPJ", "");
				return true;
			}
			return false;
		}

		public Venda ObterVendaAberta()
		{
			return FrmFrenteCaixaGenerico.vendaService.ObterVendaAberto();
		}

		/// <summary>
		/// Two-line layout: the first line uses the smaller 17-point font.
		/// </summary>
		protected void DescricaoMultLinha()
		{
			this.lblDescricao1.Font = new Font("Britannic Bold", 17f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblDescricao1.Font = new Font("Britannic Bold", 17f, FontStyle.Regular, GraphicsUnit.Point, 0);
		}

		protected void DescricaoUmaLinha()
		{
			this.lblDescricao1.Font = new Font("Segoe UI", 23f, FontStyle.Regular, GraphicsUnit.Point, 0);
		}

		/// <summary>
		/// Enables the customer field and gives it focus, optionally asking for the customer
		/// document.
		/// </summary>
		public virtual void FuncaoCliente(bool escreverMensagem = false)
		{
			if (escreverMensagem)
			{
				this.EscreveDescricao(MensagemTela.MensagemSolicitacaoCnpjContribuinte, "");
			}
			this.txtCliente.Enabled = true;
			this.txtCliente.Focus();
		}

		public void FuncaoOperador(bool escreverMensagem = false)
		{
			if (escreverMensagem)
			{
				this.EscreveDescricao(MensagemTela.MensagemInformeVendedor, "");
			}
			this.cmbOperador.Enabled = true;
			this.cmbOperador.Focus();
		}

		/// <summary>
		/// Shows and focuses the consumer document box with its text selected, so typing replaces
		/// the old value.
		/// </summary>
		public void FuncaoConsumidor()
		{
			this.gbxConsumidorCpfCnpj.Text = " Nota Fiscal Paulista ";
			this.gbxConsumidorCpfCnpj.Visible = true;
			this.gbxConsumidorCpfCnpj.Enabled = true;
			this.txtConsumidorCpfCnpj.Enabled = true;
			this.txtConsumidorCpfCnpj.Focus();
			this.txtConsumidorCpfCnpj.SelectAll();
		}

		public void FuncaoProduto(bool escreverMensagem = false)
		{
			if (escreverMensagem)
			{
				this.EscreveDescricao(MensagemTela.MensagemDigiteCodigoProduto, "");
			}
			this.txtProduto.Enabled = true;
			this.txtProduto.Focus();
		}

		/// <summary>
		/// In barcode mode the manual fields from here to FuncaoValorItem are skipped, because
		/// items are added straight from the scan.
		/// </summary>
		public void FuncaoQuantidade()
		{
			if (FrmFrenteCaixaGenerico.ConfigUtilizarCodigoBarras.CampoNumerico == 1m)
			{
				return;
			}
			this.txtQuantidade.Enabled = true;
			this.txtQuantidade.Focus();
		}

		public void FuncaoTabelaPreco()
		{
			if (FrmFrenteCaixaGenerico.ConfigUtilizarCodigoBarras.CampoNumerico == 1m)
			{
				return;
			}
			this.cmbTabelaPreco.Enabled = true;
			this.cmbTabelaPreco.Focus();
		}

		public void FuncaoValorUnitario()
		{
			if (FrmFrenteCaixaGenerico.ConfigUtilizarCodigoBarras.CampoNumerico == 1m)
			{
				return;
			}
			this.txtValorUnitario.Enabled = true;
			this.txtValorUnitario.Focus();
		}

		public void FuncaoDescontoPercentual()
		{
			if (FrmFrenteCaixaGenerico.ConfigUtilizarCodigoBarras.CampoNumerico == 1m)
			{
				return;
			}
			this.txtDescontoPercentual.Enabled = true;
			this.txtDescontoPercentual.Focus();
		}

		public void FuncaoDescontoReal()
		{
			if (FrmFrenteCaixaGenerico.ConfigUtilizarCodigoBarras.CampoNumerico == 1m)
			{
				return;
			}
			this.txtDescontoReal.Enabled = true;
			this.txtDescontoReal.Focus();
		}

		/// <summary>
		/// Turns the percentage discount into a value through the configured calculation rule.
		/// Without a sale it clears the item fields, returns focus to the product field and throws.
		/// </summary>
		public decimal CalculaValorDescontoReal()
		{
			if (this.venda == null)
			{
				this.LimpaTelaItens();
				this.FuncaoProduto(false);
				throw new Exception("Venda não inicializada!");
			}
			return FrmFrenteCaixaGenerico.vendaItemService.CalcularDesconto(this.venda.Empresa.Configuracao.RegraCalculo, this.vendaItem.ValorBruto, this.txtDescontoPercentual.Value, 0.0m);
		}

		/// <summary>
		/// Passes a zero percentage with the value discount to the same calculation; vendaItem and
		/// venda must exist.
		/// </summary>
		public decimal CalculaValorDescontoPercentual()
		{
			return FrmFrenteCaixaGenerico.vendaItemService.CalcularDesconto(this.venda.Empresa.Configuracao.RegraCalculo, this.vendaItem.ValorBruto, 0.0m, this.txtDescontoReal.Value);
		}

		public void FuncaoValorItem()
		{
			if (FrmFrenteCaixaGenerico.ConfigUtilizarCodigoBarras.CampoNumerico == 1m)
			{
				return;
			}
			this.txtValorItem.Enabled = true;
			this.txtValorItem.Focus();
			this.txtValorItem.SelectAll();
		}

		/// <summary>
		/// Clears the selection and disables the grid so keys go to the input fields.
		/// </summary>
		public void BloqueiaGrid()
		{
			this.dgvItens.ClearSelection();
			this.dgvItens.Enabled = false;
		}

		/// <summary>
		/// Enables the grid and selects its last row; the grid needs at least one row.
		/// </summary>
		public void FocusGrid()
		{
			this.dgvItens.Enabled = true;
			this.dgvItens.Focus();
			this.dgvItens.Rows[this.dgvItens.RowCount - 1].Selected = true;
			this.PosicionarUltimoRegistroDoGrid();
		}

		/// <summary>
		/// Rebuilds a lightweight item from the grid row's cell texts, not from the database. It
		/// returns null for an empty grid, a row without a first value or a cancelled row. A bad
		/// index or unparsable cell shows "Sequência não encontrada!" for 3 seconds, restores the
		/// first line and returns null.
		/// </summary>
		public VendaItem ObterItemGridPorIndex(int itemIndex)
		{
			if (this.dgvItens.Rows.Count <= 0)
			{
				return null;
			}
			try
			{
				if (this.dgvItens.Rows[itemIndex].Cells[0].Value == null)
				{
					return null;
				}
				if (this.dgvItens.Rows[itemIndex].Cells["col_descricao"].Value.ToString() == MensagemTela.MensagemVendaItemCanceladoGrid)
				{
					return null;
				}
				return new VendaItem
				{
					VendaItemId = long.Parse(this.dgvItens.Rows[itemIndex].Cells["col_venda_item_id"].Value.ToString()),
					SequenciaItem = int.Parse(this.dgvItens.Rows[itemIndex].Cells["col_seq"].Value.ToString()),
					Produto = new Produto
					{
						Descricao = this.dgvItens.Rows[itemIndex].Cells["col_descricao"].Value.ToString()
					},
					Quantidade = decimal.Parse(this.dgvItens.Rows[itemIndex].Cells["col_quantidade"].Value.ToString()),
					ValorUnitario = decimal.Parse(this.dgvItens.Rows[itemIndex].Cells["col_vl_unit"].Value.ToString()),
					Ativo = !this.dgvItens.Rows[itemIndex].Cells["col_codigo"].Value.Equals(MensagemTela.MensagemVendaItemCanceladoGrid)
				};
			}
			catch (Exception)
			{
				string text = this.lblDescricao1.Text;
				this.EscreveDescricao("Sequência não encontrada!", "");
				Thread.Sleep(3000);
				this.EscreveDescricao(text, "");
			}
			return null;
		}

		/// <summary>
		/// In barcode mode the typed text minus its last character becomes the quantity. Example:
		/// "12*" gives quantity "12". The product field is then cleared for the scan.
		/// </summary>
		public void AplicarQuantidadeQuandoUtilizarCodigoBarras()
		{
			string text = this.txtProduto.Text.Trim();
			if (text.Length > 0)
			{
				this.txtQuantidade.Text = text.Substring(0, text.Length - 1);
			}
			this.txtProduto.Text = string.Empty;
			this.FuncaoProduto(false);
		}

		public void Configuracao()
		{
			this.frmConfiguracaoFrenteCaixa = new FrmConfiguracaoFrenteCaixa();
			ConfiguraComponenteView.OpenFormRetorno(this.frmConfiguracaoFrenteCaixa);
		}

		/// <summary>
		/// Only on the PDV server. Depending on the e-mail setting, it asks the user, sends the
		/// previous month's files directly, or opens the form when there is no internet. Errors are
		/// ignored.
		/// </summary>
		public void ResolverEmailAutomatico()
		{
			if (FrmFrenteCaixaGenerico.ConfigEhServidorPDV.CampoNumerico == 0m)
			{
				return;
			}
			try
			{
				if (FrmFrenteCaixaGenerico.emailControleEnvioService.PossoEnviarEmailAutomaticoMesAnterior() == EnumEmailTipoEnvio.NaoEnviar)
				{
					return;
				}
				FrmEnviaEmilDestinatarioAutomatico frmEnviaEmilDestinatarioAutomatico = new FrmEnviaEmilDestinatarioAutomatico(FrmFrenteCaixaGenerico.EmpresaLogada, FrmFrenteCaixaGenerico.cfeService);
				if (FrmFrenteCaixaGenerico.emailControleEnvioService.PossoEnviarEmailAutomaticoMesAnterior() == EnumEmailTipoEnvio.Perguntar)
				{
					frmEnviaEmilDestinatarioAutomatico.ShowDialog();
				}
				else if (FrmFrenteCaixaGenerico.emailControleEnvioService.PossoEnviarEmailAutomaticoMesAnterior() == EnumEmailTipoEnvio.Sempre)
				{
					if (!Internet.EstaConectadoWeb())
					{
						MensagemTelaWindowsForms.Alerta("Seu computador não está conectado à internet.\nPara enviar e-mail automaticamente para seu contador\nseu computador precisa estar conectado a internet.\n\nVerifique a conexão e tente novamente!.");
						frmEnviaEmilDestinatarioAutomatico.ShowDialog();
					}
					else
					{
						frmEnviaEmilDestinatarioAutomatico.EnviarEmail(false);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Closing the counter screen also closes the integrator program it may have started.
		/// </summary>
		private void FrmFrenteCaixaGenerico_FormClosing(object sender, FormClosingEventArgs e)
		{
			ProgramaTerceiros.FecharProgramaDireto("Integrador Financeiro");
		}

		/// <summary>
		/// Decides whether the payment step offers the customer-card screen. Off when the financial
		/// system is off. On when the financial database is unreachable but local cards exist.
		/// Otherwise every financial card needs at least one percentage, there must be no more
		/// financial cards than local ones, and each local card must match a financial card by
		/// bank, agency, digits and account.
		/// </summary>
		public void VerificarNoFinanceiroSeExisteCartaoCadastrado()
		{
			if (FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro.CampoNumerico == 0m)
			{
				FrmFrenteCaixaGenerico.visualizarTelaDeCartaoClienteNoPagamento = false;
				return;
			}
			IEnumerable<CartaoCliente> enumerable = FrmFrenteCaixaGenerico.cartaoClienteService.ObterTodosAtivos();
			if (!this.bancoDeDadosContabilFinanceiroEstaAcessivel && enumerable.Count<CartaoCliente>() > 0)
			{
				FrmFrenteCaixaGenerico.visualizarTelaDeCartaoClienteNoPagamento = true;
				return;
			}
			IEnumerable<CartaoModel> enumerable2 = FrmFrenteCaixaGenerico.cartaoAppService.ObterTodos();
			if (enumerable2.Count<CartaoModel>() == 0)
			{
				FrmFrenteCaixaGenerico.visualizarTelaDeCartaoClienteNoPagamento = false;
				return;
			}
			FrmFrenteCaixaGenerico.visualizarTelaDeCartaoClienteNoPagamento = enumerable2.Where((CartaoModel x) => x.Percentuais.Count<CartaoPercentualModel>() == 0).Count<CartaoModel>() == 0;
			// Example: 3 financial cards and 2 local cards turns the screen off even when each
			// card has percentages.
			if (enumerable2.Count<CartaoModel>() > enumerable.Count<CartaoCliente>())
			{
				FrmFrenteCaixaGenerico.visualizarTelaDeCartaoClienteNoPagamento = false;
				return;
			}
			foreach (CartaoCliente clienteCartao in enumerable)
			{
				if (enumerable2.FirstOrDefault((CartaoModel x) => x.Conta.Agencia.BancoId.ToString() == clienteCartao.Conta.BancoCodigo && x.Conta.Agencia.BancoAgenciaId == clienteCartao.Conta.AgenciaCodigo && x.Conta.Agencia.Digito == clienteCartao.Conta.AgenciaDigito && x.Conta.BancoContaId == clienteCartao.Conta.ContaCodigo && x.Conta.Digito == clienteCartao.Conta.ContaDigito) == null)
				{
					FrmFrenteCaixaGenerico.visualizarTelaDeCartaoClienteNoPagamento = false;
					return;
				}
			}
			FrmFrenteCaixaGenerico.visualizarTelaDeCartaoClienteNoPagamento = true;
		}

		/// <summary>
		/// Starts the integrator minimised when the financial system is used and this is the PDV
		/// server, or when the financial system is off, this is the server and third-party use is
		/// on. With 0/1 values: 1,1,any starts; 0,1,1 starts; 0,1,0 and 1,0,any do not.
		/// </summary>
		public void ResolveChamadaDeIntegradorFinanceiro()
		{
			try
			{
				if (FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro.CampoNumerico == 0m || FrmFrenteCaixaGenerico.ConfigEhServidorPDV.CampoNumerico == 0m)
				{
					if (FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro.CampoNumerico == 1m || FrmFrenteCaixaGenerico.ConfigEhServidorPDV.CampoNumerico == 0m || FrmFrenteCaixaGenerico.ConfigEhUtilizadoPorTerceiros.CampoNumerico == 0m)
					{
						return;
					}
				}
				string text = Path.Combine(FrmFrenteCaixaGenerico.CaminhoAplicacao, "Integrador Financeiro.exe");
				if (File.Exists(text))
				{
					new Process
					{
						StartInfo = 
						{
							WindowStyle = ProcessWindowStyle.Minimized,
							UseShellExecute = false,
							CreateNoWindow = false,
							FileName = text
						}
					}.Start();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Starts the online updater minimised when its file exists in the program folder; errors
		/// are ignored.
		/// </summary>
		public void ResolveChamadaDeAtualizadorOnline()
		{
			try
			{
				string text = Path.Combine(FrmFrenteCaixaGenerico.CaminhoAplicacao, "ZenrorenAtualizadorOnline.exe");
				if (File.Exists(text))
				{
					new Process
					{
						StartInfo = 
						{
							WindowStyle = ProcessWindowStyle.Minimized,
							UseShellExecute = false,
							CreateNoWindow = false,
							FileName = text
						}
					}.Start();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Shows the company's system package on lblPacote; any error leaves the label empty.
		/// </summary>
		public void VisualizarPacote()
		{
			try
			{
				PacoteSistema pacoteSistema = FrmFrenteCaixaGenerico._pacoteSistemaService.ObterPacotePorEmpresa(FrmFrenteCaixaGenerico.EmpresaLogada.EmpresaId);
				this.lblPacote.Text = string.Format("Pacote: {0}", pacoteSistema.Pacote.ToString());
			}
			catch
			{
			}
		}

		/// <summary>
		/// Disposes the designer components along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout for a 742 by 396 form. The F-key hint labels are static text. The
		/// background picture is added last, so it sits behind every other control. lblPacote
		/// starts with zero width and grows with its text, and the form-closing handler is attached
		/// here.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmFrenteCaixaGenerico));
			this.lblStatusRetaguarda = new Label();
			this.lblStatusSat = new Label();
			this.lblVersao = new Label();
			this.lblHora = new Label();
			this.lblDate = new Label();
			this.lblOperadorLogado = new Label();
			this.lblCaixa = new Label();
			this.lblMensagemInformativa = new Label();
			this.label5 = new Label();
			this.pbxImagemPropaganda = new PictureBox();
			this.txtQuantidade = new SisPrimeComponentes.SisTextBoxDecimal();
			this.lblDescricao1 = new Label();
			this.lblPedidos = new Label();
			this.label4 = new Label();
			this.txtConsumidorCpfCnpj = new TextBox();
			this.lblDescricao2 = new Label();
			this.gbxConsumidorCpfCnpj = new GroupBox();
			this.txtValorTotalVenda = new Label();
			this.cmbOperador = new ComboBox();
			this.txtNomeCliente = new Label();
			this.txtCliente = new TextBox();
			this.txtProduto = new SisPrimeComponentes.SisTextBox();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label6 = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.label9 = new Label();
			this.txtDescontoReal = new SisPrimeComponentes.SisTextBoxDecimal();
			this.txtDescontoPercentual = new SisPrimeComponentes.SisTextBoxDecimal();
			this.txtValorUnitario = new SisPrimeComponentes.SisTextBoxDecimal();
			this.cmbTabelaPreco = new SisPrimeComponentes.SisComboBox();
			this.txtValorItem = new TextBox();
			this.pbxImagemFundo = new PictureBox();
			this.lblPacote = new Label();
			((ISupportInitialize)this.pbxImagemPropaganda).BeginInit();
			this.gbxConsumidorCpfCnpj.SuspendLayout();
			((ISupportInitialize)this.pbxImagemFundo).BeginInit();
			base.SuspendLayout();
			this.lblStatusRetaguarda.AutoSize = true;
			this.lblStatusRetaguarda.Font = new Font("Britannic Bold", 17f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblStatusRetaguarda.Location = new Point(183, 355);
			this.lblStatusRetaguarda.Name = "lblStatusRetaguarda";
			this.lblStatusRetaguarda.Size = new Size(191, 26);
			this.lblStatusRetaguarda.TabIndex = 162;
			this.lblStatusRetaguarda.Text = "StatusRetaguarda";
			this.lblStatusSat.AutoSize = true;
			this.lblStatusSat.Font = new Font("Britannic Bold", 17f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblStatusSat.Location = new Point(188, 324);
			this.lblStatusSat.Name = "lblStatusSat";
			this.lblStatusSat.Size = new Size(107, 26);
			this.lblStatusSat.TabIndex = 161;
			this.lblStatusSat.Text = "StatusSat";
			this.lblVersao.AutoSize = true;
			this.lblVersao.Font = new Font("Britannic Bold", 17f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblVersao.Location = new Point(82, 329);
			this.lblVersao.Name = "lblVersao";
			this.lblVersao.Size = new Size(80, 26);
			this.lblVersao.TabIndex = 160;
			this.lblVersao.Text = "Versao";
			this.lblHora.AutoSize = true;
			this.lblHora.Font = new Font("Britannic Bold", 17f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblHora.Location = new Point(82, 303);
			this.lblHora.Name = "lblHora";
			this.lblHora.Size = new Size(61, 26);
			this.lblHora.TabIndex = 159;
			this.lblHora.Text = "Hora";
			this.lblDate.AutoSize = true;
			this.lblDate.Font = new Font("Britannic Bold", 17f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblDate.Location = new Point(18, 353);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new Size(58, 26);
			this.lblDate.TabIndex = 158;
			this.lblDate.Text = "Data";
			this.lblOperadorLogado.AutoSize = true;
			this.lblOperadorLogado.Font = new Font("Britannic Bold", 17f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblOperadorLogado.Location = new Point(18, 327);
			this.lblOperadorLogado.Name = "lblOperadorLogado";
			this.lblOperadorLogado.Size = new Size(50, 26);
			this.lblOperadorLogado.TabIndex = 157;
			this.lblOperadorLogado.Text = "Ope";
			this.lblCaixa.AutoSize = true;
			this.lblCaixa.Font = new Font("Britannic Bold", 17f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblCaixa.Location = new Point(18, 303);
			this.lblCaixa.Name = "lblCaixa";
			this.lblCaixa.Size = new Size(37, 26);
			this.lblCaixa.TabIndex = 156;
			this.lblCaixa.Text = "Cx";
			this.lblMensagemInformativa.AutoSize = true;
			this.lblMensagemInformativa.Font = new Font("Britannic Bold", 17f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblMensagemInformativa.Location = new Point(82, 355);
			this.lblMensagemInformativa.Name = "lblMensagemInformativa";
			this.lblMensagemInformativa.Size = new Size(92, 26);
			this.lblMensagemInformativa.TabIndex = 155;
			this.lblMensagemInformativa.Text = "MsnInfo";
			this.label5.AutoSize = true;
			this.label5.BackColor = Color.White;
			this.label5.Location = new Point(628, 373);
			this.label5.Name = "label5";
			this.label5.Size = new Size(85, 13);
			this.label5.TabIndex = 154;
			this.label5.Text = "F9 - Menu Fiscal";
			this.pbxImagemPropaganda.BackColor = Color.White;
			this.pbxImagemPropaganda.BorderStyle = BorderStyle.FixedSingle;
			this.pbxImagemPropaganda.Location = new Point(129, 152);
			this.pbxImagemPropaganda.Name = "pbxImagemPropaganda";
			this.pbxImagemPropaganda.Size = new Size(141, 93);
			this.pbxImagemPropaganda.TabIndex = 153;
			this.pbxImagemPropaganda.TabStop = false;
			this.txtQuantidade.CasasDecimais = 4;
			this.txtQuantidade.Font = new Font("Microsoft Sans Serif", 20f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtQuantidade.Location = new Point(116, 251);
			this.txtQuantidade.Name = "txtQuantidade";
			this.txtQuantidade.RightToLeft = RightToLeft.Yes;
			this.txtQuantidade.Size = new Size(86, 38);
			this.txtQuantidade.TabIndex = 152;
			this.txtQuantidade.TrocaBackColorRecebendoFoco = false;
			this.txtQuantidade.Value = default(decimal);
			this.lblDescricao1.AutoSize = true;
			this.lblDescricao1.Font = new Font("Britannic Bold", 17f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblDescricao1.Location = new Point(36, 157);
			this.lblDescricao1.Name = "lblDescricao1";
			this.lblDescricao1.Size = new Size(74, 26);
			this.lblDescricao1.TabIndex = 150;
			this.lblDescricao1.Text = "Desc1";
			this.lblPedidos.AutoSize = true;
			this.lblPedidos.BackColor = Color.White;
			this.lblPedidos.Location = new Point(543, 375);
			this.lblPedidos.Name = "lblPedidos";
			this.lblPedidos.Size = new Size(66, 13);
			this.lblPedidos.TabIndex = 149;
			this.lblPedidos.Text = "F8 - Pedidos";
			this.lblPedidos.Visible = false;
			this.label4.AutoSize = true;
			this.label4.BackColor = Color.White;
			this.label4.Location = new Point(616, 324);
			this.label4.Name = "label4";
			this.label4.Size = new Size(106, 13);
			this.label4.TabIndex = 140;
			this.label4.Text = "F5 - Cancelar Cupom";
			this.txtConsumidorCpfCnpj.BorderStyle = BorderStyle.FixedSingle;
			this.txtConsumidorCpfCnpj.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtConsumidorCpfCnpj.Location = new Point(3, 18);
			this.txtConsumidorCpfCnpj.Name = "txtConsumidorCpfCnpj";
			this.txtConsumidorCpfCnpj.Size = new Size(183, 30);
			this.txtConsumidorCpfCnpj.TabIndex = 89;
			this.lblDescricao2.AutoSize = true;
			this.lblDescricao2.Font = new Font("Britannic Bold", 17f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblDescricao2.Location = new Point(36, 183);
			this.lblDescricao2.Name = "lblDescricao2";
			this.lblDescricao2.Size = new Size(74, 26);
			this.lblDescricao2.TabIndex = 151;
			this.lblDescricao2.Text = "Desc2";
			this.gbxConsumidorCpfCnpj.Controls.Add(this.txtConsumidorCpfCnpj);
			this.gbxConsumidorCpfCnpj.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.gbxConsumidorCpfCnpj.ForeColor = Color.DodgerBlue;
			this.gbxConsumidorCpfCnpj.Location = new Point(543, 98);
			this.gbxConsumidorCpfCnpj.Name = "gbxConsumidorCpfCnpj";
			this.gbxConsumidorCpfCnpj.Size = new Size(188, 42);
			this.gbxConsumidorCpfCnpj.TabIndex = 148;
			this.gbxConsumidorCpfCnpj.TabStop = false;
			this.gbxConsumidorCpfCnpj.Text = " Nota Fiscal Paulista ";
			this.gbxConsumidorCpfCnpj.Visible = false;
			this.txtValorTotalVenda.BackColor = System.Drawing.Color.Transparent;
			this.txtValorTotalVenda.BorderStyle = BorderStyle.FixedSingle;
			this.txtValorTotalVenda.Font = new Font("Times New Roman", 36.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtValorTotalVenda.ForeColor = Color.Red;
			this.txtValorTotalVenda.Location = new Point(301, 303);
			this.txtValorTotalVenda.Name = "txtValorTotalVenda";
			this.txtValorTotalVenda.Size = new Size(199, 63);
			this.txtValorTotalVenda.TabIndex = 147;
			this.txtValorTotalVenda.TextAlign = ContentAlignment.MiddleCenter;
			this.cmbOperador.DropDownStyle = ComboBoxStyle.Simple;
			this.cmbOperador.Enabled = false;
			this.cmbOperador.FlatStyle = FlatStyle.System;
			this.cmbOperador.Font = new Font("Britannic Bold", 20f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbOperador.FormattingEnabled = true;
			this.cmbOperador.Location = new Point(380, 35);
			this.cmbOperador.Name = "cmbOperador";
			this.cmbOperador.Size = new Size(349, 38);
			this.cmbOperador.TabIndex = 146;
			this.txtNomeCliente.BackColor = Color.White;
			this.txtNomeCliente.BorderStyle = BorderStyle.FixedSingle;
			this.txtNomeCliente.Font = new Font("Microsoft Sans Serif", 17f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtNomeCliente.Location = new Point(18, 98);
			this.txtNomeCliente.Name = "txtNomeCliente";
			this.txtNomeCliente.Size = new Size(518, 42);
			this.txtNomeCliente.TabIndex = 145;
			this.txtNomeCliente.TextAlign = ContentAlignment.MiddleLeft;
			this.txtCliente.BackColor = Color.White;
			this.txtCliente.BorderStyle = BorderStyle.FixedSingle;
			this.txtCliente.Enabled = false;
			this.txtCliente.Font = new Font("Microsoft Sans Serif", 20f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtCliente.Location = new Point(18, 35);
			this.txtCliente.Name = "txtCliente";
			this.txtCliente.Size = new Size(356, 38);
			this.txtCliente.TabIndex = 144;
			this.txtProduto.BackColor = SystemColors.Window;
			this.txtProduto.BorderStyle = BorderStyle.FixedSingle;
			this.txtProduto.Enabled = false;
			this.txtProduto.Font = new Font("Microsoft Sans Serif", 20f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtProduto.Location = new Point(18, 250);
			this.txtProduto.Name = "txtProduto";
			this.txtProduto.Size = new Size(92, 38);
			this.txtProduto.TabIndex = 143;
			this.txtProduto.TrocaBackColorRecebendoFoco = false;
			this.label2.AutoSize = true;
			this.label2.BackColor = Color.White;
			this.label2.Location = new Point(543, 360);
			this.label2.Name = "label2";
			this.label2.Size = new Size(85, 13);
			this.label2.TabIndex = 142;
			this.label2.Text = "F7 - Vendedores";
			this.label3.AutoSize = true;
			this.label3.BackColor = Color.White;
			this.label3.Location = new Point(616, 340);
			this.label3.Name = "label3";
			this.label3.Size = new Size(93, 13);
			this.label3.TabIndex = 141;
			this.label3.Text = "F6 - Cancelar Item";
			this.label6.AutoSize = true;
			this.label6.BackColor = Color.White;
			this.label6.Location = new Point(616, 309);
			this.label6.Name = "label6";
			this.label6.Size = new Size(65, 13);
			this.label6.TabIndex = 139;
			this.label6.Text = "F4 - Clientes";
			this.label7.AutoSize = true;
			this.label7.BackColor = Color.White;
			this.label7.Location = new Point(543, 340);
			this.label7.Name = "label7";
			this.label7.Size = new Size(70, 13);
			this.label7.TabIndex = 138;
			this.label7.Text = "F3 - Produtos";
			this.label8.AutoSize = true;
			this.label8.BackColor = Color.White;
			this.label8.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label8.Location = new Point(543, 324);
			this.label8.Name = "label8";
			this.label8.Size = new Size(66, 13);
			this.label8.TabIndex = 137;
			this.label8.Text = "F2 - Finalizar";
			this.label9.AutoSize = true;
			this.label9.BackColor = Color.White;
			this.label9.Location = new Point(543, 309);
			this.label9.Name = "label9";
			this.label9.Size = new Size(55, 13);
			this.label9.TabIndex = 136;
			this.label9.Text = "ESC - Sair";
			this.txtDescontoReal.BackColor = Color.White;
			this.txtDescontoReal.BorderStyle = BorderStyle.FixedSingle;
			this.txtDescontoReal.CasasDecimais = 2;
			this.txtDescontoReal.Enabled = false;
			this.txtDescontoReal.Font = new Font("Microsoft Sans Serif", 20f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtDescontoReal.Location = new Point(524, 254);
			this.txtDescontoReal.Name = "txtDescontoReal";
			this.txtDescontoReal.RightToLeft = RightToLeft.Yes;
			this.txtDescontoReal.Size = new Size(78, 38);
			this.txtDescontoReal.TabIndex = 133;
			this.txtDescontoReal.TrocaBackColorRecebendoFoco = false;
			this.txtDescontoReal.Value = default(decimal);
			this.txtDescontoPercentual.BackColor = Color.White;
			this.txtDescontoPercentual.BorderStyle = BorderStyle.FixedSingle;
			this.txtDescontoPercentual.CasasDecimais = 2;
			this.txtDescontoPercentual.Enabled = false;
			this.txtDescontoPercentual.Font = new Font("Microsoft Sans Serif", 20f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtDescontoPercentual.Location = new Point(425, 254);
			this.txtDescontoPercentual.Name = "txtDescontoPercentual";
			this.txtDescontoPercentual.RightToLeft = RightToLeft.Yes;
			this.txtDescontoPercentual.Size = new Size(75, 38);
			this.txtDescontoPercentual.TabIndex = 132;
			this.txtDescontoPercentual.TrocaBackColorRecebendoFoco = false;
			this.txtDescontoPercentual.Value = default(decimal);
			this.txtValorUnitario.BackColor = Color.White;
			this.txtValorUnitario.BorderStyle = BorderStyle.FixedSingle;
			this.txtValorUnitario.CasasDecimais = 2;
			this.txtValorUnitario.Enabled = false;
			this.txtValorUnitario.Font = new Font("Microsoft Sans Serif", 20f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtValorUnitario.Location = new Point(301, 252);
			this.txtValorUnitario.Name = "txtValorUnitario";
			this.txtValorUnitario.RightToLeft = RightToLeft.Yes;
			this.txtValorUnitario.Size = new Size(99, 38);
			this.txtValorUnitario.TabIndex = 131;
			this.txtValorUnitario.TrocaBackColorRecebendoFoco = false;
			this.txtValorUnitario.Value = default(decimal);
			this.cmbTabelaPreco.BackColor = Color.White;
			this.cmbTabelaPreco.DropDownStyle = ComboBoxStyle.Simple;
			this.cmbTabelaPreco.DropDownWidth = 300;
			this.cmbTabelaPreco.Enabled = false;
			this.cmbTabelaPreco.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbTabelaPreco.FormattingEnabled = true;
			this.cmbTabelaPreco.Location = new Point(208, 252);
			this.cmbTabelaPreco.Name = "cmbTabelaPreco";
			this.cmbTabelaPreco.Size = new Size(78, 39);
			this.cmbTabelaPreco.TabIndex = 130;
			this.cmbTabelaPreco.TrocaBackColorRecebendoFoco = false;
			this.txtValorItem.BackColor = Color.White;
			this.txtValorItem.BorderStyle = BorderStyle.FixedSingle;
			this.txtValorItem.Enabled = false;
			this.txtValorItem.Font = new Font("Microsoft Sans Serif", 20f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtValorItem.ForeColor = SystemColors.WindowText;
			this.txtValorItem.Location = new Point(625, 252);
			this.txtValorItem.Name = "txtValorItem";
			this.txtValorItem.ReadOnly = true;
			this.txtValorItem.Size = new Size(106, 38);
			this.txtValorItem.TabIndex = 134;
			this.txtValorItem.TextAlign = HorizontalAlignment.Right;
			this.pbxImagemFundo.BackColor = System.Drawing.Color.Transparent;
			this.pbxImagemFundo.Dock = DockStyle.Fill;
			this.pbxImagemFundo.Location = new Point(0, 0);
			this.pbxImagemFundo.Name = "pbxImagemFundo";
			this.pbxImagemFundo.Size = new Size(742, 396);
			this.pbxImagemFundo.TabIndex = 135;
			this.pbxImagemFundo.TabStop = false;
			this.lblPacote.AutoSize = true;
			this.lblPacote.Font = new Font("Segoe UI", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblPacote.ForeColor = SystemColors.Highlight;
			this.lblPacote.Location = new Point(628, 2);
			this.lblPacote.Name = "lblPacote";
			this.lblPacote.Size = new Size(0, 19);
			this.lblPacote.TabIndex = 163;
			this.lblPacote.TextAlign = ContentAlignment.MiddleCenter;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(742, 396);
			base.Controls.Add(this.lblHora);
			base.Controls.Add(this.lblPacote);
			base.Controls.Add(this.lblStatusRetaguarda);
			base.Controls.Add(this.lblStatusSat);
			base.Controls.Add(this.lblVersao);
			base.Controls.Add(this.lblDate);
			base.Controls.Add(this.lblOperadorLogado);
			base.Controls.Add(this.lblCaixa);
			base.Controls.Add(this.lblMensagemInformativa);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.pbxImagemPropaganda);
			base.Controls.Add(this.txtQuantidade);
			base.Controls.Add(this.lblDescricao1);
			base.Controls.Add(this.lblPedidos);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.lblDescricao2);
			base.Controls.Add(this.gbxConsumidorCpfCnpj);
			base.Controls.Add(this.txtValorTotalVenda);
			base.Controls.Add(this.cmbOperador);
			base.Controls.Add(this.txtNomeCliente);
			base.Controls.Add(this.txtCliente);
			base.Controls.Add(this.txtProduto);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.label7);
			base.Controls.Add(this.label8);
			base.Controls.Add(this.label9);
			base.Controls.Add(this.txtDescontoReal);
			base.Controls.Add(this.txtDescontoPercentual);
			base.Controls.Add(this.txtValorUnitario);
			base.Controls.Add(this.cmbTabelaPreco);
			base.Controls.Add(this.txtValorItem);
			base.Controls.Add(this.pbxImagemFundo);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "FrmFrenteCaixaGenerico";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Form1";
			base.FormClosing += new FormClosingEventHandler(this.FrmFrenteCaixaGenerico_FormClosing);
			((ISupportInitialize)this.pbxImagemPropaganda).EndInit();
			this.gbxConsumidorCpfCnpj.ResumeLayout(false);
			this.gbxConsumidorCpfCnpj.PerformLayout();
			((ISupportInitialize)this.pbxImagemFundo).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
