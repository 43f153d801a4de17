/*
 * Runs a Windows Forms service that sits in the system tray and, on a timer, pushes changes from
 * the financial system to the PDVs. The constructor does its setup in a fixed order: it reads the
 * XML timer configuration, which also sets the tercerizado mode; checks or configures the
 * databases; loads companies, PDVs and the IBPT table; and ends with the form hidden and a tray
 * icon shown. Each timer tick calls Start, which runs Exportar on a worker thread, but only while
 * the window is hidden. Exportar gets its ControleIntegracaoPdv rows either from a timestamped lot
 * in the database or from files under Terceiros\Produtos, and passes each table's rows to its own
 * Exportar method. Those methods turn missing records into delete stubs, send invalid ones to
 * _gridErros and write the rest through _exportacaoPdvRemessaService, reusing static lists and
 * Exportacao objects from earlier runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using DomainValidation.Validation;
using Unity;
using RalsaLia.Common.ValueObjects;
using RalsaLia.Financeiro.Applications.Interfaces.Balancas;
using RalsaLia.Financeiro.Applications.Interfaces.Bancarios;
using RalsaLia.Financeiro.Applications.Interfaces.ContasPagarReceber;
using RalsaLia.Financeiro.Applications.Interfaces.Funcionarios;
using RalsaLia.Financeiro.Applications.Models.Balancas;
using RalsaLia.Financeiro.Applications.Models.Bancarios;
using RalsaLia.Financeiro.Applications.Models.ContasPagarReceber;
using RalsaLia.Financeiro.Applications.Models.Funcionarios;
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Entities.Clientes;
using QuateTor.Domain.Entities.Configuracoes;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Entities.TabelasPreco;
using QuateTor.Domain.Entities.Terceiros;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Domain.Interfaces.Services.Bancarios;
using QuateTor.Domain.Interfaces.Services.Financeiro;
using QuateTor.Domain.Interfaces.Services.Financeiro.Exportacao;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Domain.Interfaces.Services.Terceiros;
using QuateTor.Domain.ValueObjects.Arqiuvos;
using QuateTor.Domain.ValueObjects.Arqiuvos.Balancas;
using QuateTor.Domain.ValueObjects.Arqiuvos.BancoContas;
using QuateTor.Domain.ValueObjects.Arqiuvos.CartoesClientes;
using QuateTor.Domain.ValueObjects.Arqiuvos.Clientes;
using QuateTor.Domain.ValueObjects.Arqiuvos.Ibpts;
using QuateTor.Domain.ValueObjects.Arqiuvos.Operadores;
using QuateTor.Domain.ValueObjects.Arqiuvos.Produtos;
using QuateTor.Domain.ValueObjects.Arqiuvos.TabelasPrecos;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Domain.Validation.Produtos;
using QuateTor.UI.Comum.Classes;
using QuateTor.UI.Comum.Views;

namespace QuateTor.UI.IntegradorFinanceiro
{
    public partial class FrmServico : Form
    {
        /// <summary>
        /// Process-wide switch between the database-driven mode and the file-driven terceirizado
        /// mode. PreencherTela sets it from the saved configuration. ConfiguraBancosDeDados,
        /// ObterConfiguracaoTerceiros, PreencherEmpresa, PreencherPDV,
        /// VerificarSeExisteTabelaControleIntegracaoPdv and Exportar all branch on it, so it has to
        /// be set before any of them runs.
        /// </summary>
        public static bool tercerizado = false;
        /// <summary>
        /// Directory of the running executable, assigned in the constructor before
        /// ResolveArquivoConfiguracao. The XML configuration and every Terceiros folder are
        /// resolved relative to it.
        /// </summary>
        public static string caminhoAplicacao = "";

        #region Atributos

        private readonly IBDService _bdService;
        private readonly IProdutoService _produtoService;
        private readonly IClienteService _clienteService;
        private readonly IProdutoFinanceiroService _produtoFinanceiroService;
        private readonly IClienteFinanceiroService _clienteFinanceiroService;
        private readonly IEmpresaFinanceiroService _empresaFinanceiroService;
        private readonly IConfiguracaoExportacaoFinanceiroService _configuracaoExportacaoFinanceiroService;
        private readonly IControleIntegracaoPdvService _controleIntegracaoPdvService;
        private readonly IPdvFinanceiroService _pdvFinanceiroService;
        private readonly IExportacaoPdvRemessaService _exportacaoPdvRemessaService;
        private readonly ITabelaPrecoFinanceiroService _tabelaPrecoFinanceiroService;
        private readonly ITabelaPrecoItemFinanceiroService _tabelaPrecoItemFinanceiroService;
        private readonly IVersaoBDService _versaoBDService;
        private readonly IConfiguracaoTerceiosService _configuracaoTerceiosService;
        private readonly IBalancaAppService _balancaAppService;
        private readonly ICartaoAppService _cartaoAppService;
        private readonly IBancoContaAppService _bancoContaAppService;
        private readonly IBancoContaService _bancoContaService;
        private readonly ICartaoClienteService _cartaoClienteService;
        private readonly IFuncionarioVendedorAppService _funcionarioVendedorAppService;
        private readonly IIbptService _ibptService;
        /// <summary>
        /// Holds the last FrmBD opened by ConfigurarBancoDadosArquivo or
        /// ConfigurarBancoDadosFinanceiro; each of those calls replaces it.
        /// </summary>
        private FrmBD frmBD;

        /// <summary>
        /// Company the export steps work for, taken from cmbEmpresa once it is filled.
        /// ExportacaoProduto and ExportacaoTabelaPreco receive it when they are first built, so
        /// they keep the company that was selected at that moment even if this field is reassigned
        /// later.
        /// </summary>
        public static Empresa empresaSelecionada;

        //Value objects para exportação
        private ExportacaoProduto _exportacaoProduto;
        private ExportacaoCliente _exportacaoCliente;
        private ExportacaoOperador _exportacaoOperador;
        private ExportacaoTabelaPreco _exportacaoTabelaPreco;
        private ExportacaoTabelaPrecoItem _exportacaoTabelaPrecoItem;
        private ExportacaoBalanca _exportacaoBalanca;
        private ExportacaoBancoConta _exportacaoBancoConta;
        private ExportacaoCartaoCliente _exportacaoCartaoCliente;
        private MoveArquivo moverArquivoProduto;
        /// <summary>
        /// PDV list that every export method passes to its Exportacao builder. In terceirizado mode
        /// it comes from configuracaoTerceiros; otherwise it holds only the financial PDVs with
        /// Vinculado set.
        /// </summary>
        public static IEnumerable<PdvFinanceiro> pdvsFinanceiro;
        /// <summary>
        /// Rows for the invalid-records grid. It stays null until an export finds controls, and
        /// Exportar then replaces it with a new list on each such run.
        /// </summary>
        private List<GridErro> _gridErros;

        /// <summary>
        /// True while the window is shown. Start returns at once in that state, so timed exports
        /// only happen while the form is in the tray.
        /// </summary>
        private bool _maximizado;
        /// <summary>
        /// Set by Start around the background export, so that BtnUmaVez_Click does not start a
        /// manual export while a timed one is running.
        /// </summary>
        private bool _exportando;
        /// <summary>
        /// Working lists for the current batch. Each Exportar method clears or recreates its own
        /// list, fills it with the records to send and hands it to its Exportacao builder. Because
        /// they are static, every instance shares them.
        /// </summary>
        private static List<Produto> ProdutosFinanceirosAfetados;
        private static List<Balanca> BalancasFinanceirosAfetadas;
        private static List<Produto> ProdutosTerceiros;
        private static List<Cliente> ClientesFinanceiroAfetados;
        private static List<Operador> FuncionariosFinanceiroAfetados;
        private static List<TabelaPreco> TabelasPrecosFinanceiroAfetados;
        private static List<TabelaPrecoItem> TabelasPrecosItemFinanceiroAfetados;
        private static List<BancoConta> BancoContasFinanceiroAfetados;
        private static List<CartaoCliente> CartaoClientesAfetados;
        public static PdvConfiguracao ConfigUtilizaFinanceiro;
        public static ConfiguracaoTerceiros configuracaoTerceiros;
        /// <summary>
        /// Confirmation text shown by both closing paths, the tray menu's Fechar item and
        /// FormClosing.
        /// </summary>
        private readonly string mensagemAnteFechar = "Se esse sistema for fechado não existira mais Integração entre os Sistemas Financeiro e PDV!\n\nDeseja realmente fechar ?";

        #endregion

        #region Construtores

        public FrmServico(IBDService bdService,
                           IProdutoService produtoService,
                           IProdutoFinanceiroService produtoFinanceiroService,
                           IClienteService clienteService,
                           IClienteFinanceiroService clienteFinanceiroService,
                           IEmpresaFinanceiroService empresaFinanceiroService,
                           IConfiguracaoExportacaoFinanceiroService configuracaoExportacaoFinanceiroService,
                           IControleIntegracaoPdvService controleIntegracaoPdvService,
                           IPdvFinanceiroService pdvFinanceiroService,
                           IExportacaoPdvRemessaService exportacaoPdvRemessaService,
                           ITabelaPrecoFinanceiroService tabelaPrecoFinanceiroService,
                           ITabelaPrecoItemFinanceiroService tabelaPrecoItemFinanceiroService,
                           IVersaoBDService versaoBDService,
                           IConfiguracaoTerceiosService configuracaoTerceiosService,
                           IBancoContaService bancoContaService,
                           ICartaoClienteService cartaoClienteService,
                           IIbptService ibptService)
        {
            this._bdService = bdService;
            this._produtoService = produtoService;
            this._produtoFinanceiroService = produtoFinanceiroService;
            this._clienteService = clienteService;
            this._clienteFinanceiroService = clienteFinanceiroService;
            this._empresaFinanceiroService = empresaFinanceiroService;
            this._configuracaoExportacaoFinanceiroService = configuracaoExportacaoFinanceiroService;
            this._controleIntegracaoPdvService = controleIntegracaoPdvService;
            this._pdvFinanceiroService = pdvFinanceiroService;
            this._exportacaoPdvRemessaService = exportacaoPdvRemessaService;
            this._tabelaPrecoFinanceiroService = tabelaPrecoFinanceiroService;
            this._tabelaPrecoItemFinanceiroService = tabelaPrecoItemFinanceiroService;
            this._versaoBDService = versaoBDService;
            this._configuracaoTerceiosService = configuracaoTerceiosService;
            // These four app services are resolved from StartUnity.container rather than taken as
            // constructor parameters, so that container must be built before this form is created.
            this._balancaAppService = StartUnity.container.Resolve<IBalancaAppService>();
            this._cartaoAppService = StartUnity.container.Resolve<ICartaoAppService>();
            this._bancoContaAppService = StartUnity.container.Resolve<IBancoContaAppService>();
            this._funcionarioVendedorAppService = StartUnity.container.Resolve<IFuncionarioVendedorAppService>();        
            this._bancoContaService = bancoContaService;
            this._cartaoClienteService = cartaoClienteService;
            this._ibptService = ibptService;
            // Has to run first, because every later step reads or writes designer controls such as
            // timer, cmbEmpresa, cmbTimer and ckbAtivo.
            InitializeComponent();
            caminhoAplicacao = Path.GetDirectoryName(Application.ExecutablePath);
            // Reads the XML configuration, creating it with defaults if it is absent. Its main
            // effect at this point is to set tercerizado before the database, third-party and
            // company steps below branch on it. The combo boxes have no data source yet, so their
            // saved selections are applied again by the second PreencherTela call.
            ResolveArquivoConfiguracao();
            // Loads every configured database entry from _bdService. ExisteBancoDadosFinanceiro
            // later picks the financial one out of this list with ObterPorTipoBd.
            BancoDados.PreencherBds(_bdService.ObterTodos());
            ConfigurarTela();
            // The designer enables the timer with a 5000 ms interval. It is switched off while the
            // database checks run because those checks can open modal dialogs. ShowDialog keeps
            // pumping messages, so Timer_Tick could otherwise start an export before setup has
            // finished.
            timer.Enabled = false;
            ConfiguraBancosDeDados();
            VerificarSeExisteTabelaControleIntegracaoPdv();
            timer.Enabled = true;
            moverArquivoProduto = new MoveArquivoProduto();
            // Must run before PreencherEmpresa and PreencherPDV, which read configuracaoTerceiros
            // in terceirizado mode.
            ObterConfiguracaoTerceiros();
            PreencherEmpresa();
            PreencherTimes();
            // Second pass over the saved configuration. cmbEmpresa and cmbTimer now have data
            // sources, so the stored EmpresaId and Tempo can actually be selected.
            PreencherTela(Classes.DefinirCaminhoArquivoXml.ObterConfiguracao());
            // If the saved EmpresaId or Tempo matched no item, SelectedIndex is still negative.
            // Falling back to the first entry keeps SelectedValue non-null for the int casts in
            // AplicarConfiguracaoTimer. cmbEmpresa needs no Count check because PreencherEmpresa
            // exits the process when the list is empty.
            if (this.cmbEmpresa.SelectedIndex < 0)
                this.cmbEmpresa.SelectedIndex = 0;
            if (this.cmbTimer.SelectedIndex < 0 && this.cmbTimer.Items.Count > 0)
                this.cmbTimer.SelectedIndex = 0;
            // Captured again here, because PreencherEmpresa captured it before the saved EmpresaId
            // and the fallback selection were applied.
            empresaSelecionada = (Empresa)cmbEmpresa.SelectedItem;
            PreencherPDV();
            // Calling Maximizar and then Minimizar leaves the form hidden and minimized, with the
            // tray icon visible and _maximizado false. That is the state in which Start lets timer
            // ticks export.
            Maximizar();
            Minimizar();
            // The lists are created once, after the data load, and are only cleared afterwards.
            // The export methods assume they are not null.
            ProdutosFinanceirosAfetados = new List<Produto>();
            ProdutosTerceiros = new List<Produto>();
            ClientesFinanceiroAfetados = new List<Cliente>();
            FuncionariosFinanceiroAfetados = new List<Operador>();
            TabelasPrecosFinanceiroAfetados = new List<TabelaPreco>();
            TabelasPrecosItemFinanceiroAfetados = new List<TabelaPrecoItem>();
            BancoContasFinanceiroAfetados = new List<BancoConta>();
            CartaoClientesAfetados = new List<CartaoCliente>();
            // The Exportacao objects are built here, after empresaSelecionada is final, so the
            // ones that take the company keep this one. The Estanciar calls inside the export
            // methods then find them already set.
            EstanciarExportacaoProduto();
            EstanciarExportacaoCliente();
            EstanciarExportacaoOperador();
            EstanciarExportacaoTabelaPreco();
            EstanciarExportacaoTabelaPrecoItem();
            EstanciarExportacaoBalanca();
            EstanciarExportacaoBancoConta();
            EstanciarExportacaoCartaoCliente();
            // Runs last, and can still end the process if the IBPT file is missing.
            ResolverVerificacaoIbpt();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loads the IBPT table from Arquivos\Ibpt\TabelaIBPT.csv under the executable's folder and
        /// passes the parsed rows, together with _ibptService, to a new NcmValidation.
        /// </summary>
        public void ResolverVerificacaoIbpt()
        {
            var caminhoArquivo = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Arquivos", 
                "Ibpt", "TabelaIBPT.csv");
            // A missing file is fatal: the alert is shown and the process ends with exit code 0.
            if (!File.Exists(caminhoArquivo))
            {
                MensagemTelaWindowsForms.Alerta($"O arquivo {caminhoArquivo}\nnão foi localizado!");
                Environment.Exit(0);
            }

            // Failures while reading the CSV or building the NcmValidation are only reported as
            // errors, and startup continues.
            try
            {
                var ibpts = ArquivoIbpt.ObterIbptsDoArquivoCsv(caminhoArquivo).ToList();
                new NcmValidation(_ibptService, ibpts);
            }
            catch (Exception ex)
            {
                MensagemTelaWindowsForms.Erro(ex.Message);
            }
        }

        /// <summary>
        /// Rounds the four action buttons with a radius of 15, attaches a MoveTela to the title
        /// label and the form, and hides ckbAtivo. The timer still follows ckbAtivo's Checked
        /// value, which PreencherTela sets from the configuration.
        /// </summary>
        public void ConfigurarTela()
        {
            Redondo.Arredondar(btnAplicar, 15, true, true);
            Redondo.Arredondar(btnFechar, 15, true, true);
            Redondo.Arredondar(btnOpcoes, 15, true, true);
            Redondo.Arredondar(btnIntegrarAgora, 15, true, true);
            new MoveTela(lblTituloForm, this);
            ckbAtivo.Visible = false;
        }

        public void PreencheComboBoxMenuEmpresa()
        {
            
        }

        /// <summary>
        /// Checks the Arquivo database first and opens FrmBD for it when its probe fails. In
        /// terceirizado mode it then only creates the Terceiros folders. Otherwise it checks the
        /// financial database the same way and opens FrmBD for it if needed.
        /// </summary>
        public void ConfiguraBancosDeDados()
        {
            if (!ExisteBancoDadosArquivo())
                ConfigurarBancoDadosArquivo();
            if (tercerizado)
            {
                CriarDiretoriosTerceiros();
                return;
            }

            if (!ExisteBancoDadosFinanceiro())
                ConfigurarBancoDadosFinanceiro();
        }

        /// <summary>
        /// The Arquivo database counts as present only if FrmBD.ExisteArquivoBD() is true and a
        /// probe query through _exportacaoPdvRemessaService runs without throwing. Any exception is
        /// read as false, which makes ConfiguraBancosDeDados open the configuration dialog.
        /// </summary>
        public bool ExisteBancoDadosArquivo()
        {
            if (FrmBD.ExisteArquivoBD())
            {
                try
                {
                    _exportacaoPdvRemessaService.ObterTodosPorLoteEPdv("123", 1000);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// Probes with _controleIntegracaoPdvService.ObterPorLote. If that succeeds, it registers
        /// the Financeiro entry from BancoDados as the static Firebird connection, using
        /// "localhost" when the entry's DataSource is null or empty. Any exception is read as
        /// false, and ConfigurarBancoDadosFinanceiro then opens FrmBD.
        /// </summary>
        public bool ExisteBancoDadosFinanceiro()
        {
            if (FrmBD.ExisteArquivoBD())
            {
                try
                {
                    _controleIntegracaoPdvService.ObterPorLote("123");
                    var bd = BancoDados.ObterPorTipoBd(EnumTipoBD.Financeiro);
                    // When no Financeiro entry is registered, no Firebird connection is set and
                    // the probe alone decides the result.
                    if (bd != null)
                        BancoDadosFirebirdStatic.DefinirBancoDadosFirebird(new BancoDadosFirebird()
                        {
                            DataSource = string.IsNullOrEmpty(bd.DataSource) ? "localhost" : bd.DataSource,
                            DataBase = bd.DataBase,
                            UserID = bd.UserID,
                            Password = bd.Password,
                            Remoto = bd.Remoto
                        });
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
                return true;

            return true;
        }

        /// <summary>
        /// The dialog is modal, so construction waits here until the user closes FrmBD.
        /// </summary>
        public void ConfigurarBancoDadosArquivo()
        {
            frmBD = new FrmBD(EnumTipoBD.Arquivo);
            frmBD.ShowDialog();
        }

        public void ConfigurarBancoDadosFinanceiro()
        {
            frmBD = new FrmBD(EnumTipoBD.Financeiro);
            frmBD.ShowDialog();
        }

        /// <summary>
        /// Creates the Produtos, Configuracao and Clientes folders under
        /// caminhoAplicacao\Terceiros. Folders that already exist are left as they are.
        /// </summary>
        public void CriarDiretoriosTerceiros()
        {
            var dirProdutos = Path.Combine(caminhoAplicacao, "Terceiros", "Produtos");
            if (!Directory.Exists(dirProdutos))
                Directory.CreateDirectory(dirProdutos);

            var dirConfiguracao = Path.Combine(caminhoAplicacao, "Terceiros", "Configuracao");
            if (!Directory.Exists(dirConfiguracao))
                Directory.CreateDirectory(dirConfiguracao);

            var dirClientes = Path.Combine(caminhoAplicacao, "Terceiros", "Clientes");
            if (!Directory.Exists(dirClientes))
                Directory.CreateDirectory(dirClientes);
        }

        /// <summary>
        /// Upgrades the file databases through _versaoBDService. Any failure is shown to the user
        /// and then ends the process.
        /// </summary>
        public void AtualizarVersaoBancoDadosPdv()
        {
            try
            {
                _versaoBDService.AtualizarBancoDeDadosArquivos();
            }
            catch (Exception ex)
            {
                MensagemTelaWindowsForms.Erro(ex.Message);
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Binds cmbEmpresa with EmpresaId as the value member, so SelectedValue is the int that
        /// PreencherTela and AplicarConfiguracaoTimer work with. In terceirizado mode the list
        /// holds only the company from configuracaoTerceiros.
        /// </summary>
        public void PreencherEmpresa()
        {
            this.cmbEmpresa.DisplayMember = "ToString()";
            this.cmbEmpresa.ValueMember = "EmpresaId";

            if (tercerizado)
            {
                var empresas = new List<Empresa>();
                empresas.Add(configuracaoTerceiros.Empresa);
                cmbEmpresa.DataSource = empresas;
            }
            else
                this.cmbEmpresa.DataSource = _empresaFinanceiroService.ObterTodos();

            // The service cannot run without a company. The timer is stopped before the modal
            // alert so that no tick fires while it is open, and then the process exits.
            if (this.cmbEmpresa.Items.Count == 0)
            {
                timer.Enabled = false;
                MensagemTelaWindowsForms.Alerta("Não foi encontrada nenhuma empresa cadastrada ou no\nfinanceiro a empresa não esta marcada como usa sat nfce !");
                Environment.Exit(0);
            }
            empresaSelecionada = (Empresa)cmbEmpresa.SelectedItem;
        }

        /// <summary>
        /// Fills pdvsFinanceiro. In database mode only the PDVs with Vinculado set are kept.
        /// </summary>
        public void PreencherPDV()
        {
            if (tercerizado)
                pdvsFinanceiro = configuracaoTerceiros.PDVs;
            else
                pdvsFinanceiro = _pdvFinanceiroService.ObterTodos().Where(x => x.Vinculado);

            // Same rule as for companies: with no PDV the timer is stopped, the alert is shown and
            // the process exits.
            if (pdvsFinanceiro.Count() == 0)
            {
                timer.Enabled = false;
                MensagemTelaWindowsForms.Alerta("Não foi encontrado nenhum PDV cadastrado ou \nvinculado no sistema financeiro !");
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Reads the third-party configuration from Terceiros\Configuracao. Outside terceirizado
        /// mode it does nothing, and configuracaoTerceiros stays as it was.
        /// </summary>
        public void ObterConfiguracaoTerceiros()
        {
            if (!tercerizado)
                return;

            var caminhoConfiguracao = Path.Combine(caminhoAplicacao, "Terceiros", "Configuracao");
            configuracaoTerceiros = _configuracaoTerceiosService.ObterConfiguracao(caminhoConfiguracao);
        }

        /// <summary>
        /// cmbTimer shows Descricao and returns Tempo as its SelectedValue.
        /// AplicarConfiguracaoTimer assigns Tempo straight to timer.Interval, so the values are in
        /// milliseconds.
        /// </summary>
        public void PreencherTimes()
        {
            this.cmbTimer.DisplayMember = "Descricao";
            this.cmbTimer.ValueMember = "Tempo";
            this.cmbTimer.DataSource = Classes.ComboBoxTimer.ObterTempos();
        }

        /// <summary>
        /// Defaults written when no XML file exists: Tempo 300000 ms, which is 5 minutes; active;
        /// the invalid-records window not opened automatically; database mode. EmpresaId falls back
        /// to 1 when cmbEmpresa has no selected value.
        /// </summary>
        public Classes.ConfiguracaoTimer ObterConfiguracaoTimerPadrao()
        {
            return new Classes.ConfiguracaoTimer
            {
                Tempo = 300000,
                EmpresaId = this.cmbEmpresa.SelectedValue == null ? 1 : (int)this.cmbEmpresa.SelectedValue,
                Ativo = true,
                AbrirJanelaAutomaticamente = false,
                Terceiros = false
            };
        }

        /// <summary>
        /// Points DefinirCaminhoArquivoXml at caminhoAplicacao, writes the defaults from
        /// ObterConfiguracaoTimerPadrao when no file exists, then applies the stored values to the
        /// screen and to tercerizado.
        /// </summary>
        public void ResolveArquivoConfiguracao()
        {
            Classes.DefinirCaminhoArquivoXml.DefinirCaminhoArquivo(caminhoAplicacao);
            if (!Classes.DefinirCaminhoArquivoXml.ExisteArquivoXml())
                Classes.DefinirCaminhoArquivoXml.Incluir(ObterConfiguracaoTimerPadrao());
            
            PreencherTela(Classes.DefinirCaminhoArquivoXml.ObterConfiguracao());
        }

        /// <summary>
        /// Copies a stored configuration onto the controls and sets tercerizado. Changing
        /// ckbAtivo.Checked raises CkbAtivo_CheckedChanged, which switches the timer.
        /// </summary>
        public void PreencherTela(Classes.ConfiguracaoTimer configuracaoTimer)
        {
            this.cmbEmpresa.SelectedValue = configuracaoTimer.EmpresaId;
            this.cmbTimer.SelectedValue = configuracaoTimer.Tempo;
            ckbAtivo.Checked = configuracaoTimer.Ativo;
            ckbAbrirJanelaAutomaticamento.Checked = configuracaoTimer.AbrirJanelaAutomaticamente;
            tercerizado = configuracaoTimer.Terceiros;
        }

        /// <summary>
        /// Builds a configuration from what is on screen, updates the XML file or creates it, sets
        /// the new interval, then sends the form to the tray so timed exports resume. Both int
        /// casts throw if the matching combo box has nothing selected.
        /// </summary>
        public void AplicarConfiguracaoTimer()
        {
            var configuracaoTimer = new Classes.ConfiguracaoTimer
            {
                Tempo = (int)this.cmbTimer.SelectedValue,
                EmpresaId = (int)this.cmbEmpresa.SelectedValue,
                Ativo = ckbAtivo.Checked,
                AbrirJanelaAutomaticamente = ckbAbrirJanelaAutomaticamento.Checked,
                Terceiros = tercerizado
            };

            if (Classes.DefinirCaminhoArquivoXml.ExisteArquivoXml())
                Classes.DefinirCaminhoArquivoXml.Alterar(configuracaoTimer);
            else
                Classes.DefinirCaminhoArquivoXml.Incluir(configuracaoTimer);

            timer.Interval = configuracaoTimer.Tempo;
            Minimizar();
        }

        /// <summary>
        /// In database mode the process ends unless the integration control table exists.
        /// Terceirizado mode skips the check because it reads its controls from files.
        /// </summary>
        public void VerificarSeExisteTabelaControleIntegracaoPdv()
        {
            if (tercerizado)
                return;

            if (_controleIntegracaoPdvService.VerificarSeExisteTabelaControleIntegracaoPdv())
                return;

            MensagemTelaWindowsForms.Alerta("Scripts de controle de integração do sistema\nFinanceiro com o PDV não foram executados!\n\nFavor atualizar o sistema financeiro e executar os scripts!\n\nEsse Sistema será fechado!");
            Environment.Exit(0);
        }

        /// <summary>
        /// Called on the UI thread by Timer_Tick. The timer is off for the whole export so that
        /// ticks cannot overlap, and the finally block turns it back on after a normal end, an
        /// exception or the early return. Exportar runs on a pool thread through Task.Run; the code
        /// after the await resumes on the UI thread, where pctAlerta can be updated.
        /// </summary>
        public async void Start()
        {
            try
            {
                if (this._maximizado == true)
                    return;

                this.timer.Enabled = false;
                // The interval is reloaded from the XML file on every run, so a value saved by
                // AplicarConfiguracaoTimer takes effect from the next cycle.
                this.timer.Interval = Classes.DefinirCaminhoArquivoXml.ObterConfiguracao().Tempo;

                _exportando = true;
                await Task.Run(() => Exportar());
                // When a run finds no controls, Exportar leaves _gridErros unchanged, so the icon
                // shows the errors of the last run that had controls.
                if (_gridErros != null)
                    pctAlerta.Visible = _gridErros.Count > 0;
            }
            catch (Exception ex)
            {
                // An exception from Exportar, such as a FormatException from int.Parse on a
                // non-numeric Codigo, ends that run with a message box. The tables after it are
                // not exported and ExcluirPorLote is not called.
                MessageBox.Show("Ocorrência:\n" + ex.Message);
            }
            finally
            {
                _exportando = false;
                this.timer.Enabled = true;
            }
        }

        /// <summary>
        /// Folder the third-party product files are read from. MoverArquivoTerceiro creates its
        /// JaEnviados subfolder here.
        /// </summary>
        public static string ObterCaminhoDosArquivosDeTerceirosProdutos()
        {
            return Path.Combine(caminhoAplicacao, "Terceiros", "Produtos");
        }

        public void Exportar()
        {
            List<ControleIntegracaoPdv> controles = null;
            string loteAtual = "";
            string caminhoArquivoTerceiros = "";
            string[] arquivos = null;

            // Every file currently in the folder is read, and the service turns them into product
            // and control pairs. The file list is kept so that exactly these files are moved
            // afterwards, and files that arrive during the run are left alone.
            if (tercerizado)
            {

                caminhoArquivoTerceiros = ObterCaminhoDosArquivosDeTerceirosProdutos();
                arquivos = Directory.GetFiles(caminhoArquivoTerceiros);
                var produtoFinanceiroTerceiros = _configuracaoTerceiosService.ObterProdutos(caminhoArquivoTerceiros, arquivos).ToList();

                controles = new List<ControleIntegracaoPdv>();
                ProdutosTerceiros.Clear();
                foreach (var produtoTerceiro in produtoFinanceiroTerceiros)
                {
                    ProdutosTerceiros.Add(produtoTerceiro.Produto);
                    controles.Add(produtoTerceiro.ControleIntegracaoPdv);

                }
            }
            else
            {
                // The lot name is the current local time formatted from the two-digit year down to
                // milliseconds, 15 digits in all, so runs at least one millisecond apart get
                // different lots.
                loteAtual = DateTime.Now.ToString("yyMMddHHmmssfff");
                // Asks the service to assign this lot, then reads back the controls that carry it,
                // sorted by Tabela.
                _controleIntegracaoPdvService.IncluiLote(loteAtual);
                controles = _controleIntegracaoPdvService.ObterPorLote(loteAtual).OrderBy(x => x.Tabela).ToList();
            }

            // With nothing pending it returns before _gridErros is reset. In terceirizado mode it
            // also returns before any file is moved, so those files are read again on the next
            // run.
            if (controles.Count() == 0)
                return;

            _gridErros = new List<GridErro>();

            if (tercerizado)
            {
                // Files are moved only after their products have been processed.
                ExportarProdutoTercerizado(controles.FindAll(x => x.Tabela == EnumTabela.Produto));
                MoverArquivoTerceiro(arquivos, caminhoArquivoTerceiros);
            }
            else
            {
                // Each table's controls go to their own method in this fixed order. All of these
                // methods append to the same _gridErros and use the same pdvsFinanceiro.
                ExportarProduto(controles.FindAll(x => x.Tabela == EnumTabela.Produto));
                ExportarCliente(controles.FindAll(x => x.Tabela == EnumTabela.Cliente));
                ExportarOperador(controles.FindAll(x => x.Tabela == EnumTabela.Vendedor));
                ExportarTabelaPreco(controles.FindAll(x => x.Tabela == EnumTabela.TabelaPreco));
                ExportarTabelaPrecoItem(controles.FindAll(x => x.Tabela == EnumTabela.TabelaPrecoItem));
                ExportarBalanca(controles.FindAll(x => x.Tabela == EnumTabela.Balanca));
                ExportarBancoConta(controles.FindAll(x => x.Tabela == EnumTabela.BancoConta));
                ExportarCartaoCliente(controles.FindAll(x => x.Tabela == EnumTabela.CartaoCliente));
                // Removes the lot once every table has been handled. Invalid controls were saved
                // with an empty Lote before this point, so they no longer match loteAtual.
                _controleIntegracaoPdvService.ExcluirPorLote(loteAtual);
            }

            // Exportar can run on a pool thread (from Start) or on the UI thread (from
            // BtnUmaVez_Click). Reading the checkbox and opening the modal grid are sent to the UI
            // thread with Invoke when that is needed.
            if (InvokeRequired)
                Invoke((MethodInvoker)(() => { if (ckbAbrirJanelaAutomaticamento.Checked) ChamaGridInvalidos(); }));
            else if (ckbAbrirJanelaAutomaticamento.Checked)
                ChamaGridInvalidos();
        }

        /// <summary>
        /// Moves each processed file, under its own name, into a JaEnviados subfolder of caminho,
        /// creating the subfolder first if it is missing.
        /// </summary>
        public static void MoverArquivoTerceiro(string[] arquivos, string caminho)
        {
            var diretorioJaEnvidados = Path.Combine(caminho, "JaEnviados");
            if (!Directory.Exists(diretorioJaEnvidados))
                Directory.CreateDirectory(diretorioJaEnvidados);

            foreach (var arquivo in arquivos)
            {
                FileInfo f = new FileInfo(arquivo);

                try
                {
                    f.MoveTo(Path.Combine(diretorioJaEnvidados, $"{Path.GetFileName(arquivo)}"));
                }
                catch (Exception ex)
                {
                    // For this HResult the source file is deleted and the loop ends there, so any
                    // later files stay in the folder until the next run.
                    if (ex.HResult == -2147024713)
                    {
                        f.Delete();
                        break;
                    }
                    new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Opens FrmGeral modally with this run's errors and the selected company, or does nothing
        /// when the list is empty. pctAlerta only becomes visible after an export has assigned
        /// _gridErros, so clicking it never finds the list unset.
        /// </summary>
        public void ChamaGridInvalidos()
        {
            if (_gridErros.Count == 0)
                return;

            var frmGrid = new FrmGeral(_gridErros, empresaSelecionada, "Verificação Geral");
            frmGrid.ShowDialog();
        }

        /// <summary>
        /// Joins the validation messages with ", ": errors "X" and "Y" become "X, Y". Each invalid
        /// product adds one row to the grid.
        /// </summary>
        public void PreencherProdutosInvalidos(Produto produtoInvalido)
        {
            string erros = "";
            foreach (var item in produtoInvalido.ValidationResult.Erros)
            {
                erros += string.IsNullOrEmpty(erros) ? item.Message : ", " + item.Message;
            }
            _gridErros.Add(new GridErro { Tabela="Produto", Codigo = produtoInvalido.Codigo, Descricao = produtoInvalido.Descricao, Erros = erros });
        }

        /// <summary>
        /// The balance's numeric Codigo is turned into text for the grid row.
        /// </summary>
        public void PreencherBalancasInvalidas(Balanca balancaInvalida)
        {
            string erros = "";
            foreach (var item in balancaInvalida.ValidationResult.Erros)
            {
                erros += string.IsNullOrEmpty(erros) ? item.Message : ", " + item.Message;
            }
            _gridErros.Add(new GridErro { Tabela = "Balanca", Codigo = balancaInvalida.Codigo.ToString(), Descricao = balancaInvalida.Descricao, Erros = erros });
        }

        /// <summary>
        /// Clients are listed with RazaoSocial as their description.
        /// </summary>
        public void PreencherGridClientesInvalidos(Cliente clienteInvalido)
        {
            string erros = "";
            foreach (var item in clienteInvalido.ValidationResult.Erros)
            {
                erros += string.IsNullOrEmpty(erros) ? item.Message : ", " + item.Message;
            }
            _gridErros.Add(new GridErro { Tabela = "Cliente", Codigo = clienteInvalido.Codigo, Descricao = clienteInvalido.RazaoSocial, Erros = erros });
        }

        /// <summary>
        /// Operators are identified in the grid by OperadorId rather than Codigo.
        /// </summary>
        public void PreencherGridOperdorInvalidos(Operador operador)
        {
            string erros = "";
            foreach (var item in operador.ValidationResult.Erros)
            {
                erros += string.IsNullOrEmpty(erros) ? item.Message : ", " + item.Message;
            }
            _gridErros.Add(new GridErro { Tabela = "Operador/Vendedor", Codigo = operador.OperadorId.ToString(), Descricao = operador.Nome, Erros = erros });
        }

        /// <summary>
        /// A bank account has no description field, so the grid shows its EmpresaId in that column.
        /// </summary>
        public void PreencherGridBancoContasInvalidos(BancoConta bancoContaInvalido)
        {
            string erros = "";
            foreach (var item in bancoContaInvalido.ValidationResult.Erros)
            {
                erros += string.IsNullOrEmpty(erros) ? item.Message : ", " + item.Message;
            }
            _gridErros.Add(new GridErro { Tabela = "BancoConta", Codigo = bancoContaInvalido.BancoContaId.ToString(), Descricao = $"Empresa: {bancoContaInvalido.EmpresaId}", Erros = erros });
        }
        
        /// <summary>
        /// Overload taking a CartaoCliente. It adds the card's row under the "Cartão" label.
        /// </summary>
        public void PreencherGridBancoContasInvalidos(CartaoCliente cartaoCliente)
        {
            string erros = "";
            foreach (var item in cartaoCliente.ValidationResult.Erros)
            {
                erros += string.IsNullOrEmpty(erros) ? item.Message : ", " + item.Message;
            }
            _gridErros.Add(new GridErro { Tabela = "Cartão", Codigo = cartaoCliente.CartaoClienteId.ToString(), Descricao = cartaoCliente.Descricao, Erros = erros });
        }

        /// <summary>
        /// Builds the product remessa for one batch. DefinirEmpresa runs before the empty check, so
        /// the product service is pointed at empresaSelecionada even when the batch has no product
        /// controls.
        /// </summary>
        public void ExportarProduto(IEnumerable<ControleIntegracaoPdv> controles)
        {
            var controlesSelecionadosParaExportacao = new List<ControleIntegracaoPdv>();
            _produtoFinanceiroService.DefinirEmpresa(empresaSelecionada);
            if (controles.Count() == 0)
                return;

            ProdutosFinanceirosAfetados.Clear();
            foreach (var controle in controles)
            {
                var produtoFinanceiro = _produtoFinanceiroService.ObterPorCodigo(controle.Codigo.ToString());
                // A control whose product no longer exists in the financial system becomes a stub
                // that carries only Codigo, with its Operacao switched to Delete, and is exported
                // as a delete.
                if (produtoFinanceiro == null)
                {
                    produtoFinanceiro = new Produto { Codigo = controle.Codigo.ToString()};
                    controle.Operacao = EnumOperacaoSql.Delete;
                    ProdutosFinanceirosAfetados.Add(produtoFinanceiro);
                    controlesSelecionadosParaExportacao.Add(controle);
                    continue;
                }

                // An invalid product is not exported. Its Lote is cleared and saved through
                // AlterarLote, so it no longer matches loteAtual when Exportar calls
                // ExcluirPorLote, and its errors go to the grid.
                if (!produtoFinanceiro.IsValid())
                {
                    controle.Lote = "";
                    PreencherProdutosInvalidos(produtoFinanceiro);
                    _controleIntegracaoPdvService.AlterarLote(controle);
                    continue;
                }
                
                ProdutosFinanceirosAfetados.Add(produtoFinanceiro);
                controlesSelecionadosParaExportacao.Add(controle);
            }
            // Normally does nothing, because the constructor has already built _exportacaoProduto.
            EstanciarExportacaoProduto();
            if (ProdutosFinanceirosAfetados.Count() == 0)
                return;

            // Only valid products and delete stubs, each with its matching control, reach the
            // builder.
            var exportacaoProduto = _exportacaoProduto.ObterProdutosParaExportacao(ProdutosFinanceirosAfetados, controlesSelecionadosParaExportacao, pdvsFinanceiro, tercerizado);
            _exportacaoPdvRemessaService.IncluirMuitos(exportacaoProduto);
        }

        /// <summary>
        /// Terceirizado version. Products come from ProdutosTerceiros, which Exportar filled from
        /// the files, and are matched by Codigo without any database lookup.
        /// </summary>
        public void ExportarProdutoTercerizado(IEnumerable<ControleIntegracaoPdv> controles)
        {
            var controlesSelecionadosParaExportacao = new List<ControleIntegracaoPdv>();

            if (controles.Count() == 0)
                return;

            ProdutosFinanceirosAfetados.Clear();
            foreach (var controle in controles)
            {
                // Codes are compared as strings. If a file lists the same code twice, the first
                // match is used.
                var produtoFinanceiro = ProdutosTerceiros.FirstOrDefault(x => x.Codigo == controle.Codigo.ToString());
                if (produtoFinanceiro == null)
                {
                    produtoFinanceiro = new Produto { Codigo = controle.Codigo.ToString()};
                    controle.Operacao = EnumOperacaoSql.Delete;
                    ProdutosFinanceirosAfetados.Add(produtoFinanceiro);
                    controlesSelecionadosParaExportacao.Add(controle);
                    continue;
                }

                if (!produtoFinanceiro.IsValid())
                {
                    // The Lote is cleared on the in-memory control only, since these controls were
                    // built from files.
                    controle.Lote = "";
                    PreencherProdutosInvalidos(produtoFinanceiro);
                    continue;
                }

                ProdutosFinanceirosAfetados.Add(produtoFinanceiro);
                controlesSelecionadosParaExportacao.Add(controle);
            }
            EstanciarExportacaoProduto();
            if (ProdutosFinanceirosAfetados.Count() == 0)
                return;

            var exportacaoProduto = _exportacaoProduto.ObterProdutosParaExportacao(ProdutosFinanceirosAfetados, controlesSelecionadosParaExportacao, pdvsFinanceiro, tercerizado);
            _exportacaoPdvRemessaService.IncluirMuitos(exportacaoProduto);
        }

        /// <summary>
        /// Clients are looked up by the numeric id parsed from Codigo. A non-numeric code throws
        /// and ends the whole run in Start's catch.
        /// </summary>
        public void ExportarCliente(IEnumerable<ControleIntegracaoPdv> controles)
        {
            var controlesSelecionadosParaExportacao = new List<ControleIntegracaoPdv>();
            if (controles.Count() == 0)
                return;

            ClientesFinanceiroAfetados.Clear();
            foreach (var controle in controles)
            {
                var clienteFinanceiro = _clienteFinanceiroService.ObterPorId(int.Parse(controle.Codigo));
                if (clienteFinanceiro == null)
                {
                    // Missing client: a stub with only Codigo is exported as a delete.
                    clienteFinanceiro = new Cliente { Codigo = controle.Codigo.ToString()};
                    controle.Operacao = EnumOperacaoSql.Delete;
                    ClientesFinanceiroAfetados.Add(clienteFinanceiro);
                    controlesSelecionadosParaExportacao.Add(controle);
                    continue;
                }

                if (!clienteFinanceiro.IsValid())
                {
                    // Same handling as products: the control is moved out of the lot, the client
                    // is listed in the grid, and it is not exported.
                    controle.Lote = "";
                    PreencherGridClientesInvalidos(clienteFinanceiro);
                    _controleIntegracaoPdvService.AlterarLote(controle);
                    continue;
                }

                ClientesFinanceiroAfetados.Add(clienteFinanceiro);
                controlesSelecionadosParaExportacao.Add(controle);
            }
            EstanciarExportacaoCliente();
            if (ClientesFinanceiroAfetados.Count() == 0)
                return;

            var exportacaoCliente = _exportacaoCliente.ObterClientesParaExportacao(ClientesFinanceiroAfetados, controlesSelecionadosParaExportacao, pdvsFinanceiro);
            _exportacaoPdvRemessaService.IncluirMuitos(exportacaoCliente);
        }

        /// <summary>
        /// Operators are looked up with the control's EmpresaId and numeric code, then converted to
        /// a PDV Operador before validation. The delete stub uses empresaSelecionada's EmpresaId.
        /// </summary>
        public void ExportarOperador(IEnumerable<ControleIntegracaoPdv> controles)
        {
            var controlesSelecionadosParaExportacao = new List<ControleIntegracaoPdv>();
            if (controles.Count() == 0)
                return;

            FuncionariosFinanceiroAfetados.Clear();
            foreach (var controle in controles)
            {
                var bancoContaFinanceiro = _funcionarioVendedorAppService.ObterPorId(controle.EmpresaId, int.Parse(controle.Codigo));
                if (bancoContaFinanceiro == null)
                {
                    var operadorPDV = new Operador { Codigo = controle.Codigo, Empresa = new Empresa() { EmpresaId = empresaSelecionada.EmpresaId } };
                    controle.Operacao = EnumOperacaoSql.Delete;
                    FuncionariosFinanceiroAfetados.Add(operadorPDV);
                    controlesSelecionadosParaExportacao.Add(controle);
                    continue;
                }

                // Validation runs on the converted PDV object, so the PDV-side rules decide
                // whether the operator is exported.
                var funcionarioPDV = FuncionarioVendedorConversao.ConverterBancoContaFinanceiroParaBancoContaPDV(bancoContaFinanceiro);

                if (!funcionarioPDV.IsValid())
                {
                    controle.Lote = "";
                    PreencherGridOperdorInvalidos(funcionarioPDV);
                    _controleIntegracaoPdvService.AlterarLote(controle);
                    continue;
                }

                FuncionariosFinanceiroAfetados.Add(funcionarioPDV);
                controlesSelecionadosParaExportacao.Add(controle);
            }
            EstanciarExportacaoOperador();
            if (FuncionariosFinanceiroAfetados.Count() == 0)
                return;

            var exportacaoCliente = _exportacaoOperador.ObterBancoContasParaExportacao(FuncionariosFinanceiroAfetados, controlesSelecionadosParaExportacao, pdvsFinanceiro);
            _exportacaoPdvRemessaService.IncluirMuitos(exportacaoCliente);
        }

        /// <summary>
        /// Price tables are not validated. Every control is exported, a missing table as a Delete
        /// stub that carries only TabelaPrecoId, so the builder receives the full controles list.
        /// </summary>
        public void ExportarTabelaPreco(IEnumerable<ControleIntegracaoPdv> controles)
        {
            if (controles.Count() == 0)
                return;

            TabelasPrecosFinanceiroAfetados.Clear();
            foreach (var controle in controles)
            {
                var tabelaPreco = _tabelaPrecoFinanceiroService.ObterPorId(int.Parse(controle.Codigo));
                if (tabelaPreco == null)
                {
                    tabelaPreco = new TabelaPreco() { TabelaPrecoId = int.Parse(controle.Codigo)};
                    controle.Operacao = EnumOperacaoSql.Delete;
                }
                TabelasPrecosFinanceiroAfetados.Add(tabelaPreco);
            }
            EstanciarExportacaoTabelaPreco();
            var exportacaoCliente = _exportacaoTabelaPreco.ObterTabelaPrecoParaExportacao(TabelasPrecosFinanceiroAfetados, controles, pdvsFinanceiro);
            _exportacaoPdvRemessaService.IncluirMuitos(exportacaoCliente);
        }

        /// <summary>
        /// Same pattern as price tables: no validation, a missing item becomes a Delete stub with
        /// only TabelaPrecoItemId, and all controls are passed on.
        /// </summary>
        public void ExportarTabelaPrecoItem(IEnumerable<ControleIntegracaoPdv> controles)
        {
            if (controles.Count() == 0)
                return;

            TabelasPrecosItemFinanceiroAfetados.Clear();
            foreach (var controle in controles)
            {
                var tabelaPrecoItem = _tabelaPrecoItemFinanceiroService.ObterPorId(int.Parse(controle.Codigo));
                if (tabelaPrecoItem == null)
                {
                    tabelaPrecoItem = new TabelaPrecoItem { TabelaPrecoItemId = int.Parse(controle.Codigo)};
                    controle.Operacao = EnumOperacaoSql.Delete;
                }
                TabelasPrecosItemFinanceiroAfetados.Add(tabelaPrecoItem);
            }
            EstanciarExportacaoTabelaPrecoItem();
            var exportacaoCliente = _exportacaoTabelaPrecoItem.ObterTabelaPrecoItemParaExportacao(TabelasPrecosItemFinanceiroAfetados, controles, pdvsFinanceiro);
            _exportacaoPdvRemessaService.IncluirMuitos(exportacaoCliente);
        }

        /// <summary>
        /// Balances are looked up by numeric code and converted to a PDV Balanca before validation.
        /// Missing ones become Delete stubs that carry only Codigo.
        /// </summary>
        public void ExportarBalanca(IEnumerable<ControleIntegracaoPdv> controles)
        {
            var controlesSelecionadosParaExportacao = new List<ControleIntegracaoPdv>();
            Balanca balancaPDV;

            if (controles.Count() == 0)
                return;

            BancoContasFinanceiroAfetados.Clear();
            // This list is recreated on each call; the constructor does not create it.
            BalancasFinanceirosAfetadas = new List<Balanca>();
            foreach (var controle in controles)
            {
                var balancaFinanceiro = _balancaAppService.ObterPorId(int.Parse(controle.Codigo));
                if (balancaFinanceiro == null)
                {
                    balancaPDV = new Balanca { Codigo = int.Parse(controle.Codigo) };
                    controle.Operacao = EnumOperacaoSql.Delete;
                    BalancasFinanceirosAfetadas.Add(balancaPDV);
                    controlesSelecionadosParaExportacao.Add(controle);
                    continue;
                }
                else
                {
                    balancaPDV = BalancaConversao.ConverterBalancaFinanceiroParaBalancaPDV(balancaFinanceiro);

                    if (!balancaPDV.IsValid())
                    {
                        controle.Lote = "";
                        PreencherBalancasInvalidas(balancaPDV);
                        _controleIntegracaoPdvService.AlterarLote(controle);
                        continue;
                    }

                    BalancasFinanceirosAfetadas.Add(balancaPDV);
                    controlesSelecionadosParaExportacao.Add(controle);
                }
            }

            EstanciarExportacaoBalanca();
            if (BalancasFinanceirosAfetadas.Count() == 0)
                return;

            var exportacaoBalanca = _exportacaoBalanca.ObterBalancasParaExportacao(BalancasFinanceirosAfetadas, controlesSelecionadosParaExportacao, pdvsFinanceiro, tercerizado);
            _exportacaoPdvRemessaService.IncluirMuitos(exportacaoBalanca);
        }

        /// <summary>
        /// Bank accounts are looked up by Codigo as text plus EmpresaId. The delete stub parses
        /// Codigo as a number, so a non-numeric code only throws when the account is missing.
        /// </summary>
        public void ExportarBancoConta(IEnumerable<ControleIntegracaoPdv> controles)
        {
            var controlesSelecionadosParaExportacao = new List<ControleIntegracaoPdv>();
            if (controles.Count() == 0)
                return;

            BancoContasFinanceiroAfetados.Clear();
            foreach (var controle in controles)
            {
                var bancoContaFinanceiro = _bancoContaAppService.ObterPorId(controle.Codigo, controle.EmpresaId);
                if (bancoContaFinanceiro == null)
                {
                    var bancoContaPDV = new BancoConta { BancoContaId = int.Parse(controle.Codigo),EmpresaId = controle.EmpresaId };
                    controle.Operacao = EnumOperacaoSql.Delete;
                    BancoContasFinanceiroAfetados.Add(bancoContaPDV);
                    controlesSelecionadosParaExportacao.Add(controle);
                    continue;
                }

                // The financial account is converted to the PDV BancoConta first, and validation
                // runs on that converted object.
                var bancoContaPDV2 = BancoContaConversao.ConverterBancoContaFinanceiroParaBancoContaPDV(bancoContaFinanceiro);

                if (!bancoContaPDV2.IsValid())
                {
                    controle.Lote = "";
                    PreencherGridBancoContasInvalidos(bancoContaPDV2);
                    _controleIntegracaoPdvService.AlterarLote(controle);
                    continue;
                }

                BancoContasFinanceiroAfetados.Add(bancoContaPDV2);
                controlesSelecionadosParaExportacao.Add(controle);
            }
            EstanciarExportacaoBancoConta();
            if (BancoContasFinanceiroAfetados.Count() == 0)
                return;

            var exportacaoBancoConta = _exportacaoBancoConta.ObterBancoContasParaExportacao(BancoContasFinanceiroAfetados, controlesSelecionadosParaExportacao, pdvsFinanceiro);
            _exportacaoPdvRemessaService.IncluirMuitos(exportacaoBancoConta);
        }

        /// <summary>
        /// Customer cards are looked up by numeric id and EmpresaId. A missing card becomes a
        /// Delete stub that carries only CartaoClienteId. Invalid cards are listed through the
        /// CartaoCliente overload of PreencherGridBancoContasInvalidos.
        /// </summary>
        public void ExportarCartaoCliente(IEnumerable<ControleIntegracaoPdv> controles)
        {
            var controlesSelecionadosParaExportacao = new List<ControleIntegracaoPdv>();
            if (controles.Count() == 0)
                return;

            CartaoClientesAfetados.Clear();
            foreach (var controle in controles)
            {
                var cartaoClienteFinanceiro = _cartaoAppService.ObterPorId(int.Parse(controle.Codigo), controle.EmpresaId);
                if (cartaoClienteFinanceiro == null)
                {
                    var cartaoClientePDV = new CartaoCliente { CartaoClienteId = int.Parse(controle.Codigo) };
                    controle.Operacao = EnumOperacaoSql.Delete;
                    CartaoClientesAfetados.Add(cartaoClientePDV);
                    controlesSelecionadosParaExportacao.Add(controle);
                    continue;
                }

                var cartaoClientePDV2 = CartaoClienteConversao.ConverterCartaoFinanceiroParaCartaoClientePDV(cartaoClienteFinanceiro);

                if (!cartaoClientePDV2.IsValid())
                {
                    controle.Lote = "";
                    PreencherGridBancoContasInvalidos(cartaoClientePDV2);
                    _controleIntegracaoPdvService.AlterarLote(controle);
                    continue;
                }

                CartaoClientesAfetados.Add(cartaoClientePDV2);
                controlesSelecionadosParaExportacao.Add(controle);
            }
            EstanciarExportacaoCartaoCliente();
            if (CartaoClientesAfetados.Count() == 0)
                return;

            var exportacaoCartaoCliente = _exportacaoCartaoCliente.ObterCartoesClientesParaExportacao(CartaoClientesAfetados, controlesSelecionadosParaExportacao, pdvsFinanceiro);
            _exportacaoPdvRemessaService.IncluirMuitos(exportacaoCartaoCliente);
        }

        /// <summary>
        /// Each Estanciar method builds its Exportacao object on first use and reuses it
        /// afterwards. Here the company passed on that first call stays with the instance.
        /// </summary>
        public void EstanciarExportacaoProduto()
        {
            if (_exportacaoProduto == null)
                _exportacaoProduto = new ExportacaoProduto(_produtoFinanceiroService, empresaSelecionada);
        }

        public void EstanciarExportacaoCliente()
        {
            if (_exportacaoCliente == null)
                _exportacaoCliente = new ExportacaoCliente(_clienteFinanceiroService);
        }

        public void EstanciarExportacaoOperador()
        {
            if (_exportacaoOperador == null)
                _exportacaoOperador = new ExportacaoOperador();
        }

        public void EstanciarExportacaoTabelaPreco()
        {
            // Stores empresaSelecionada's EmpresaId as it is at creation time, so this needs
            // empresaSelecionada to be set; the constructor calls it only after that.
            if (_exportacaoTabelaPreco == null)
                _exportacaoTabelaPreco = new ExportacaoTabelaPreco(_tabelaPrecoFinanceiroService, empresaSelecionada.EmpresaId);
        }

        public void EstanciarExportacaoTabelaPrecoItem()
        {
            if (_exportacaoTabelaPrecoItem == null)
                _exportacaoTabelaPrecoItem = new ExportacaoTabelaPrecoItem(_tabelaPrecoItemFinanceiroService);
        }

        public void EstanciarExportacaoBalanca()
        {
            if (_exportacaoBalanca == null)
                _exportacaoBalanca = new ExportacaoBalanca(_balancaAppService);
        }

        public void EstanciarExportacaoBancoConta()
        {
            if (_exportacaoBancoConta == null)
                _exportacaoBancoConta = new ExportacaoBancoConta();
        }

        public void EstanciarExportacaoCartaoCliente()
        {
            if (_exportacaoCartaoCliente == null)
                _exportacaoCartaoCliente = new ExportacaoCartaoCliente();
        }

        /// <summary>
        /// Shows the window, restores it and hides the tray icon. _maximizado set to true pauses
        /// timed exports while the user has the form open.
        /// </summary>
        public void Maximizar()
        {
            this._maximizado = true;
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.notifyIcon.Visible = false;
        }

        /// <summary>
        /// Hides the window and shows the tray icon, using the form's Text as the tooltip and
        /// balloon title. _maximizado set to false lets timer ticks export again.
        /// </summary>
        public void Minimizar()
        {
            this._maximizado = false;
            notifyIcon.Text = this.Text;
            notifyIcon.BalloonTipTitle = this.Text;
            this.Hide();
            this.WindowState = FormWindowState.Minimized;
            this.notifyIcon.Visible = true;
        }

        #endregion

        #region Events

        /// <summary>
        /// Ties the timer to ckbAtivo. The checkbox is hidden by ConfigurarTela, so its value comes
        /// from PreencherTela.
        /// </summary>
        private void CkbAtivo_CheckedChanged(object sender, EventArgs e)
        {
            this.timer.Enabled = ckbAtivo.Checked;
        }

        /// <summary>
        /// Each tick starts an export cycle. Start itself ignores ticks while the window is shown.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            Start();
        }

        private void CmbEmpresa_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Count check keeps an empty list from replacing empresaSelecionada with a null
            // item.
            if (this.cmbEmpresa.Items.Count > 0)
                empresaSelecionada = (Empresa)this.cmbEmpresa.SelectedItem;
        }

        /// <summary>
        /// FrmOpcoes opens only after FrmSenhaZenroren reports FoiLiberado. It receives the product
        /// and remessa services, the PDV service and the current PDV list.
        /// </summary>
        private void BtnOpcoes_Click(object sender, EventArgs e)
        {
            var frmSenha = new FrmSenhaZenroren();
            frmSenha.ShowDialog();
            if (frmSenha.FoiLiberado())
            {
                var frmOpcoes = new FrmOpcoes(_produtoFinanceiroService, _exportacaoPdvRemessaService, pdvsFinanceiro, _pdvFinanceiroService);
                frmOpcoes.ShowDialog();
            }
        }

        private void FecharToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A confirmed Yes ends the process with exit code 0.
            if (MessageBox.Show(mensagemAnteFechar, "A T E N Ç Ã O", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                System.Environment.Exit(0);
        }

        private void MaximizarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Maximizar();
        }

        private void NotifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Maximizar();
        }

        /// <summary>
        /// btnFechar's Close reaches this handler. Answering No cancels the close; answering Yes
        /// stops the timer before the form closes.
        /// </summary>
        private void FrmServico_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show(mensagemAnteFechar, "A T E N Ç Ã O", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
            timer.Stop();
        }

        private void FrmServico_Resize(object sender, EventArgs e)
        {
            // Minimizing the window from the taskbar sends it to the tray instead.
            if (this.WindowState == FormWindowState.Minimized)
                Minimizar();
        }

        /// <summary>
        /// Runs Exportar directly on the UI thread. The _exportando check only stops it while a
        /// timed export is running in the background.
        /// </summary>
        private void BtnUmaVez_Click(object sender, EventArgs e)
        {
            if (_exportando)
                return;
            Exportar();
        }

        private void BtnAplicarConfiguracao_Click(object sender, EventArgs e)
        {
            // Saves the settings shown on screen and hides the window to the tray.
            AplicarConfiguracaoTimer();
        }

        private void BtnFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LblMinimizar_Click(object sender, EventArgs e)
        {
            Minimizar();
        }

        private void PctAlerta_Click(object sender, EventArgs e)
        {
            // The alert icon reopens the grid with the last run's invalid records.
            ChamaGridInvalidos();
        }
        
        #endregion
    }
}
