/*
 * Main window of the PDV configurator. The constructor runs a fixed startup sequence: it loads the
 * database registrations and points the Firebird connection at the Financeiro entry, upgrades the
 * PDV database, reads the service XML configuration, forces a login, and takes the company from
 * the logged operator. It then adjusts the menus from that company's settings, checks for a newer
 * PDV version and refreshes the IBPT table. The selected company and the three configuration flags
 * are public static fields that later steps and dialogs read. Menu handlers open modal dialogs,
 * and several of them re-run ConfigurarTela afterwards so menu visibility follows changed
 * settings. The process ends through Environment.Exit when login is cancelled, the database
 * upgrade fails, an update is declined or installed, or the Financeiro database cannot be reached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Domain.Interfaces.Services.Financeiro;
using QuateTor.Domain.Interfaces.Services.FluxosCaixa;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.Validation.Produtos;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Infra.Criptografia;
using QuateTor.UI.Comum.Classes;
using QuateTor.UI.Comum.Options;
using QuateTor.UI.Comum.Views;
using QuateTor.UI.ConfiguradorPDV.Cest;
using QuateTor.UI.ConfiguradorPDV.Clientes;
using QuateTor.UI.ConfiguradorPDV.ClienteServService;
using QuateTor.UI.ConfiguradorPDV.Ibpts;
using QuateTor.UI.ConfiguradorPDV.Produtos;
using QuateTor.UI.ConfiguradorPDV.Relatorios.Filtros;
using RalsaLia.Common.ValueObjects;

namespace QuateTor.UI.ConfiguradorPDV
{
    public class FrmMain : Form
    {
        /// <summary>
        /// These services are resolved from CompositionRoot by field initializers, so they already
        /// exist when the constructor body starts calling them.
        /// </summary>
        private readonly IBDService _bdService = CompositionRoot.Resolve<IBDService>();
        /// <summary>
        /// Assigned in the constructor from the endpoint configuration named there, and used only
        /// by AlterarAtualizacaoDoSistema in this class.
        /// </summary>
        public static IClienteServService clienteAtualizacaoServService;
        private readonly ICartaoService _cartaoService = CompositionRoot.Resolve<ICartaoService>();
        private readonly ICredenciadoraCartaoService _credenciadoraCartaoService = CompositionRoot.Resolve<ICredenciadoraCartaoService>();
        private readonly IPdvService _pdvService = CompositionRoot.Resolve<IPdvService>();
        private readonly IPdvFinanceiroService _pdvFinanceiroService = CompositionRoot.Resolve<IPdvFinanceiroService>();
        private readonly IEmpresaService _empresaService = CompositionRoot.Resolve<IEmpresaService>();
        private readonly IPdvConfiguracaoService _pdvConfiguracaoService = CompositionRoot.Resolve<IPdvConfiguracaoService>();
        private readonly IAtualizacaoAtualizacoesService _atualizacaoAtualizacoesService = CompositionRoot.Resolve<IAtualizacaoAtualizacoesService>();
        private readonly IVersaoPdvService _versaoPdvService = CompositionRoot.Resolve<IVersaoPdvService>();
        public readonly IVersaoBDService _versaoBDService = CompositionRoot.Resolve<IVersaoBDService>();
        private readonly IProdutoService _produtoService = CompositionRoot.Resolve<IProdutoService>();
        private readonly IClienteService _clienteService = CompositionRoot.Resolve<IClienteService>();        
        private readonly IIbptService _ibptService = CompositionRoot.Resolve<IIbptService>();
        private readonly IPacoteSistemaService _pacoteSistemaService = CompositionRoot.Resolve<IPacoteSistemaService>();
        /// <summary>
        /// Null until DefinirEmpresa runs after login; PreencherTela, ConfigurarTela,
        /// ObterConfiguracoes and the update code all dereference it.
        /// </summary>
        public static Empresa empresaSelecionada;
        /// <summary>
        /// Set only by ObterConfiguracoes; each flag is false when its setting row is absent or its
        /// numeric value is anything other than 1.
        /// </summary>
        public static bool configUtilizaFinanceiro;
        public static bool configUtilizaFinanceiroSincronismo;
        public static bool configEhUtilizadoPorTerceiros;
        /// <summary>
        /// Kept as a field so the constructor and DefinirEmpresa can read operadorLogado after the
        /// modal login dialog has closed.
        /// </summary>
        private FrmLogin frmLogin;

        private IContainer components;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel tslLogin;
        private ToolTip toolTip;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem cadastroToolStripMenuItem;
        private ToolStripMenuItem mnEmpresa;
        private ToolStripMenuItem mnCliente;
        private ToolStripMenuItem mnProdutos;
        private ToolStripMenuItem mnProduto;
        private ToolStripMenuItem mnIBPT;
        private ToolStripMenuItem mnOperador;
        private ToolStripMenuItem mnCartao;
        private ToolStripMenuItem mnPdv;
        private ToolStripMenuItem configuraçãoToolStripMenuItem;
        private ToolStripMenuItem mnBD;
        private ToolStripMenuItem mnImpressora;
        private ToolStripMenuItem mnPrefrerencias;
        private ToolStripMenuItem mnRelatorioConfiguracao;
        private ToolStripMenuItem fluxoCaixaToolStripMenuItem;
        private ToolStripMenuItem cESTToolStripMenuItem;
        private ToolStripMenuItem ajudaToolStripMenuItem;
        private ToolStripMenuItem registroToolStripMenuItem;
        private ToolStripMenuItem registroManualToolStripMenuItem;
        private ToolStripMenuItem relatórioToolStripMenuItem;
        private ToolStripMenuItem produtosToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripTextBox versaoToolStripMenuItem;
        private ToolStripMenuItem configuraçõesToolStripMenuItem;
        private Panel pnlFundo;
        private Label label1;
        public PictureBox pbxLogo;
        private ToolStripMenuItem ferramentasToolStripMenuItem;
        private ToolStripMenuItem validarProdutosToolStripMenuItem;
        private ToolStripMenuItem sicronismoToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel tslEmpresa;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private Label lblPacote;

        /// <summary>
        /// The order of these calls matters: each step reads state that an earlier step set up, and
        /// several steps can end the process.
        /// </summary>
        public FrmMain()
        {
            clienteAtualizacaoServService = new ClienteServServiceClient("BasicHttpBinding_IClienteServService");
            InitializeComponent();
            // BancoDados must be filled before ObterPorTipoBd can find the Financeiro entry used
            // on the next lines.
            BancoDados.PreencherBds(_bdService.ObterTodos());
            var bdQuateTor = BancoDados.ObterPorTipoBd(EnumTipoBD.Financeiro);
            // This first connection copies only host, database, credentials and the remote flag;
            // DefinirCaminhoBDFinanceiro later replaces it with one that also sets the port and
            // defaults an empty host to localhost.
            BancoDadosFirebirdStatic.DefinirBancoDadosFirebird(new BancoDadosFirebird
            {
                DataSource = bdQuateTor.DataSource,
                DataBase = bdQuateTor.DataBase,
                UserID = bdQuateTor.UserID,
                Password = bdQuateTor.Password,
                Remoto = bdQuateTor.Remoto
            });
            // The schema upgrade runs before the login dialog, so the login works against the
            // upgraded database.
            AtualizarVersaoBancoDadosPDV();
            IniciarServico();
            // If no operator is logged in, Login ends the process and nothing below runs.
            Login();
            new NcmValidation(_ibptService);
            // Must come before the status label and every later step, because they all read
            // empresaSelecionada.
            DefinirEmpresa();
            tslLogin.Text = frmLogin.operadorLogado.Nome;
            tslEmpresa.Text = empresaSelecionada.RazaoSocial;
            PreencherTela();
            PreencheComboBoxMenuEmpresa();
            // ConfigurarTela calls ObterConfiguracoes, which sets configUtilizaFinanceiro;
            // DefinirCaminhoBDFinanceiro below depends on that flag, so this call must stay
            // earlier.
            ConfigurarTela();
            VisualizarVersaoSistema();
            // May end the process when a newer version is found and installed.
            AtualizarSistema();            
            DefinirCaminhoBDFinanceiro();
            AtualizarTabelaIBPT();
        }
       
        /// <summary>
        /// Show is called first so the main window is visible behind the modal login. ShowDialog
        /// blocks until the login closes, and a null operator exits with code 0.
        /// </summary>
        public void Login()
        {
            Show();
            frmLogin = new FrmLogin();
            // Passes the form title, which InitializeComponent sets to "Configurador PDV".
            frmLogin.DefinirSistema(Text);
            frmLogin.ShowDialog();
            if (frmLogin.ObterOperadorLogado() == null)
            {
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// When the configured logo path is empty, the designer image in pbxLogo stays in place.
        /// </summary>
        public void PreencherTela()
        {
            if (!string.IsNullOrEmpty(empresaSelecionada.Configuracao.Logo))
            {
                pbxLogo.ImageLocation = empresaSelecionada.Configuracao.Logo;
            }
        }

        /// <summary>
        /// Compares the server record named "PDV" with the installed version. If the server version
        /// is newer, the user must confirm, the installer is put under the Instalacoes folder and
        /// started, and the process exits. Otherwise the installed version is reported to the web
        /// service. Every exception is swallowed, so a failure at any point lets startup continue.
        /// </summary>
        public void AtualizarSistema()
        {
            try
            {
                // The first lookup runs in the non-generating mode. The second lookup switches to
                // the generating mode, after which the code expects the installer file to be in
                // the executable's folder.
                _atualizacaoAtualizacoesService.DefinirNaoGerarArquivo();
                var atualizacao = _atualizacaoAtualizacoesService.ObterPorNomeAtualizacao("PDV");
                var versaoPdv = _versaoPdvService.ObterVersaoPdv();
                if (atualizacao == null)
                {
                    // When no record exists, the installed version is registered as the server
                    // version, so the comparison below is equal and takes the else branch.
                    atualizacao = new AtualizacaoAtualizacoes
                    {
                        NomeAtualizacao = "PDV",
                        VersaoAtualizacao = versaoPdv.Versao,
                        NomeMaquinaDownload = empresaSelecionada.ChaveRegistroIndividual
                    };
                    _atualizacaoAtualizacoesService.Incluir(atualizacao);
                }
                // Example: if the server record's numeric version is greater than the installed
                // one, the update path runs; an equal or older server value only reports the
                // installed version.
                if (atualizacao.VersaoAtualizacaoNumerico > versaoPdv.VersaoNumerica)
                {
                    // Answering No exits right away, without updating.
                    if (!MensagemTelaWindowsForms.Confirmacao($"{atualizacao.NomeAtualizacao}\n\n" +
                                                              $"A versão do {atualizacao.NomeAtualizacao} instalada ({versaoPdv.Versao}) é mais antiga que a versão do servidor ({atualizacao.VersaoAtualizacao}).\n\n" +
                                                              "A aplicação irá atualizar automaticamente, mas para isso será necessário fechar todas as aplicações abertas.\n\n" +
                                                              "Feche todas as aplicações e clique em Sim para atualizar."))
                    {
                        Environment.Exit(0);
                    }

                    // Example: with VersaoAtualizacao "X", the target is <exe
                    // folder>\Instalacoes\PDV-Atualizacao-X.exe.
                    var arquivoAtualizacao = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Instalacoes", $"{atualizacao.NomeAtualizacao}-Atualizacao-{atualizacao.VersaoAtualizacao}.exe");
                    if (!File.Exists(arquivoAtualizacao))
                    {
                        if (!Directory.Exists(Path.GetDirectoryName(arquivoAtualizacao)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(arquivoAtualizacao));
                        }
                        _atualizacaoAtualizacoesService.DefinirGerarArquivo();
                        var arquivoDownload = _atualizacaoAtualizacoesService.ObterPorNomeAtualizacao(atualizacao.NomeAtualizacao);
                        // Moves the file of the same name from the executable's folder into
                        // Instalacoes. If that file is missing, MoveTo throws, the outer catch
                        // swallows it, and startup continues without updating.
                        var fileInfo = new FileInfo(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Path.GetFileName(arquivoAtualizacao)));
                        fileInfo.MoveTo(arquivoAtualizacao);
                    }

                    // "Integrador Financeiro" is closed before the installer starts.
                    ProgramaTerceiros.FecharProgramaDireto("Integrador Financeiro");
                    if (File.Exists(arquivoAtualizacao)) Process.Start(arquivoAtualizacao);

                    // Exits even when no installer file exists, so the outdated version does not
                    // keep running.
                    Environment.Exit(0);
                }
                else
                {
                    AlterarAtualizacaoDoSistema(versaoPdv.Versao);
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// The folder must be set before ObterConfiguracao reads the XML configuration from it.
        /// </summary>
        public void IniciarServico()
        {
            DefinirCaminhoArquivoXmlServico.DefinirCaminhoArquivo(Path.GetDirectoryName(Application.ExecutablePath));
            DefinirCaminhoArquivoXmlServico.ObterConfiguracao();
        }

        public void VisualizarVersaoSistema()
        {
            // Replaces the placeholder version text set in InitializeComponent.
            versaoToolStripMenuItem.Text = $"Versão {_versaoPdvService.ObterVersaoPdv().Versao}";
        }

        /// <summary>
        /// async void: callers cannot await it, so the constructor goes on while the call is in
        /// flight. Failures are caught here, because none would reach the caller.
        /// </summary>
        public async void AlterarAtualizacaoDoSistema(string versao)
        {
            try
            {
                await clienteAtualizacaoServService.AlterarAtualizacaoDoSistemaAsync(versao, empresaSelecionada.ChaveRegistroIndividual, Cripitrografia.PasswordWebService);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Shows a waiting screen while the PDV database is upgraded. Any error shows its message
        /// and ends the process, since startup continues only on an upgraded database.
        /// </summary>
        public void AtualizarVersaoBancoDadosPDV()
        {
            try
            {
                TelaAguardando.Aguardando(this, "Atualizando banco de dados");
                _versaoBDService.AtualizarBancoDeDadosPDV();
            }
            catch (Exception ex)
            {
                MensagemTelaWindowsForms.Erro(ex.Message);
                Environment.Exit(0);
            }
            finally
            {
                TelaAguardando.DestroirAguardando();
            }

        }

        /// <summary>
        /// Financeiro use, third-party use or the MEI regime hide the Cliente, Produtos and Cartão
        /// menus. Operador is hidden as well only when sync is on; otherwise it keeps whatever
        /// visibility an earlier call left. In all other cases the four menus are shown.
        /// </summary>
        public void ConfigurarTela()
        {
            ObterConfiguracoes();
            if (configUtilizaFinanceiro || configEhUtilizadoPorTerceiros || empresaSelecionada.Configuracao.RegimeTributario == EnumRegimeTributario.MEI)
            {
                mnCliente.Visible = false;
                mnProdutos.Visible = false;
                mnCartao.Visible = false;
                if (configUtilizaFinanceiroSincronismo)
                {
                    mnOperador.Visible = false;
                }
            }
            else
            {
                mnCliente.Visible = true;
                mnProdutos.Visible = true;
                mnCartao.Visible = true;
                mnOperador.Visible = true;
            }
            menuStrip1.Refresh();
            // The sync menu item follows only the UtilizarFinanceiro flag, whatever the other two
            // flags are.
            sicronismoToolStripMenuItem.Visible = configUtilizaFinanceiro;
            VisualizarPacote();
        }

        /// <summary>
        /// Runs only when Financeiro use is on. It rebuilds the Firebird connection with the port
        /// and a localhost default, then probes it with ObterTodos. On failure it shows the error,
        /// opens the database screen for correction, and still exits.
        /// </summary>
        public void DefinirCaminhoBDFinanceiro()
        {
            if (configUtilizaFinanceiro)
            {
                var bdFinanceiro = BancoDados.ObterPorTipoBd(EnumTipoBD.Financeiro);
                if (bdFinanceiro != null)
                {
                    BancoDadosFirebirdStatic.DefinirBancoDadosFirebird(new BancoDadosFirebird
                    {
                        DataSource = String.IsNullOrEmpty(bdFinanceiro.DataSource) ? "localhost" : bdFinanceiro.DataSource,
                        DataBase = bdFinanceiro.DataBase,
                        UserID = bdFinanceiro.UserID,
                        Password = bdFinanceiro.Password,
                        Remoto = bdFinanceiro.Remoto,
                        Porta = bdFinanceiro.Porta
                    });

                    try
                    {
                        _pdvFinanceiroService.ObterTodos();
                    }
                    catch (Exception ex)
                    {
                        MensagemTelaWindowsForms.Erro($"Dificuldade ao tentar conectar no banco de dados do sistema Financeiro, por favor verifique !\n\n{ex.Message}");
                        AbrirTelaBD();
                        MensagemTelaWindowsForms.Alerta("O Sistema será fechado !");
                        Environment.Exit(0);
                    }
                }
            }
        }

        public void PreencheComboBoxMenuEmpresa()
        {
        }

        /// <summary>
        /// Filters out null rows, then takes the last row for each setting id. Only CampoNumerico
        /// equal to 1 counts as true: a value of 0 or 2, or no row at all (the ?. yields null),
        /// gives false.
        /// </summary>
        public void ObterConfiguracoes()
        {
            IEnumerable<Domain.Entities.Configuracoes.PdvConfiguracao> configuracoes = _pdvConfiguracaoService.ObterTodosAtuaisPorEmpresaId(empresaSelecionada.EmpresaId).Where(x => x != null);
            configUtilizaFinanceiro = configuracoes.LastOrDefault(x => x.PdvConfiguracaoCampoId == (int)PdvConfiguracaoCampoOption.UtilizarFinanceiro)?.CampoNumerico == 1;
            configUtilizaFinanceiroSincronismo = configuracoes.LastOrDefault(x => x.PdvConfiguracaoCampoId == (int)PdvConfiguracaoCampoOption.SincronizarFinanceiro)?.CampoNumerico == 1;
            configEhUtilizadoPorTerceiros = configuracoes.LastOrDefault(x => x.PdvConfiguracaoCampoId == (int)PdvConfiguracaoCampoOption.UtilizadoPorTerceiros)?.CampoNumerico == 1;
        }

        /// <summary>
        /// Any error, such as a missing package, is swallowed, and lblPacote keeps its previous
        /// text.
        /// </summary>
        public void VisualizarPacote()
        {
            try
            {
                var pacote = _pacoteSistemaService.ObterPacotePorEmpresa(empresaSelecionada.EmpresaId);
                lblPacote.Text = $"Pacote: {pacote.Pacote.ToString()}";
            }
            catch {}
        }

        /// <summary>
        /// The company comes from the logged operator, not from a separate choice.
        /// </summary>
        public void DefinirEmpresa()
        {
            empresaSelecionada = frmLogin.operadorLogado.Empresa;
        }

        #region "Abrir Tela"

        public void AbrirTelaCartao()
        {
            var tela = new FrmCartao(_cartaoService, _credenciadoraCartaoService);
            tela.ShowDialog();
        }

        /// <summary>
        /// The IBPT list form is created without being shown, only to run its Atualizar(false).
        /// </summary>
        public void AtualizarTabelaIBPT()
        {
            var tela = new FrmIbptList(false);
            tela.Atualizar(false);
        }

        public void AbrirTelaPDV()
        {
            var tela = new FrmPDV();
            tela.ShowDialog();
        }

        public void AbrirTelaBD()
        {
            var tela = new FrmBD(EnumTipoBD.Null);
            tela.ShowDialog();
        }

        /// <summary>
        /// ConfigurarTela runs again afterwards so the menus match any parameters changed in the
        /// dialog.
        /// </summary>
        public void AbrirTelaConfiguracaoZenroren()
        {
            var tela = new FrmConfiguracaoZenroren();
            tela.ShowDialog();
            ConfigurarTela();
        }

        public void AbrirTelaConfiguraImpressora()
        {
            var tela = new FrmConfiguraImpressora();
            tela.ShowDialog();
        }

        public void AbrirTelaOperador()
        {
            var tela = new FrmOperador();
            tela.ShowDialog();
        }

        /// <summary>
        /// Reloads the operator's company, then reapplies menu visibility and the logo after the
        /// company dialog closes.
        /// </summary>
        public void AbrirTelaEmpresa()
        {
            var tela = new FrmEmpresa();
            tela.ShowDialog();
            DefinirEmpresa();
            ConfigurarTela();
            PreencherTela();
        }

        public void AbrirTelaConfigRelatorioFluxoCaixa()
        {
            var tela = new FrmConfiguracaoRelatorioFluxoCaixa();
            tela.ShowDialog();
        }

        public void AbrirTelaProduto()
        {
            var tela = new FrmProdutoList();
            tela.ShowDialog();
        }
        
        public void AbrirTelaIbpt()
        {
            var tela = new FrmIbptList(false);
            tela.ShowDialog();
        }
        
        public void AbrirTelaCest()
        {
            var tela = new FrmCestList(false);
            tela.ShowDialog();
        }
        

        public void AbirTelaCliente()
        {
            var tela = new FrmClienteList();
            tela.ShowDialog();
        }
        
      

        public void AbirTelaSincronismo()
        {
            var tela = new FrmCfeSincronismoFinanceiro();
            tela.ShowDialog();
        }

        public void AbirRegistroManual()
        {
            var tela = new FrmRegistroManual(empresaSelecionada);
            tela.ShowDialog();

        }

        /// <summary>
        /// Collects every product, client and other registration error found by
        /// AuditoriaDadosCadastro for the selected company, and shows the list in a generic dialog.
        /// </summary>
        private void AuditarDadosDeCadastro()
        {
            FrmGeral tela = new FrmGeral(new AuditoriaDadosCadastro(empresaSelecionada, _produtoService, _clienteService).ObterTodosErros(), empresaSelecionada, "Verificação dos Produtos, Clientes, etc.");
            tela.ShowDialog();
        }
        
        #endregion

        #region "Menu Strip Tela Inicial"
        private void mnPdv_Click(object sender, EventArgs e)
        {
            AbrirTelaPDV();
        }

        private void mnEmpresa_Click(object sender, EventArgs e)
        {
            AbrirTelaEmpresa();
            // Runs after AbrirTelaEmpresa has already configured the screen with the operator's
            // company, so empresaSelecionada ends up as the first active company, or null if none
            // is active.
            empresaSelecionada = _empresaService.ObterTodos().FirstOrDefault(x => x.Ativo);
        }

        private void mnProduto_Click(object sender, EventArgs e)
        {
            AbrirTelaProduto();
        }

        private void mnIBPT_Click(object sender, EventArgs e)
        {
            AbrirTelaIbpt();
        }

        private void mnOperador_Click(object sender, EventArgs e)
        {
            AbrirTelaOperador();
        }

        private void ptbFechar_MouseLeave(object sender, EventArgs e)
        {
        }

        private void ptbFechar_MouseEnter(object sender, EventArgs e)
        {
        }

        private void label1_MouseEnter(object sender, EventArgs e)
        {
        }

        private void label1_MouseLeave(object sender, EventArgs e)
        {
        }

        private void lblFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lblMinimizar_MouseEnter(object sender, EventArgs e)
        {
        }

        private void lblMinimizar_MouseLeave(object sender, EventArgs e)
        {
        }

        private void lblMinimizar_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void mnBD_Click(object sender, EventArgs e)
        {
            AbrirTelaBD();
        }

        private void mnImpressora_Click(object sender, EventArgs e)
        {
            AbrirTelaConfiguraImpressora();
        }

        /// <summary>
        /// The parameters dialog opens only after FrmSenhaZenroren reports release. ConfigurarTela
        /// runs either way, so it runs twice when access was released.
        /// </summary>
        private void mnPrefrerencias_Click(object sender, EventArgs e)
        {
            var frmSenhaZenroren = new FrmSenhaZenroren();
            frmSenhaZenroren.ShowDialog();
            if (frmSenhaZenroren.FoiLiberado())
            {
                AbrirTelaConfiguracaoZenroren();
            }
            ConfigurarTela();
        }

        private void fluxoCaixaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AbrirTelaConfigRelatorioFluxoCaixa();
        }

        private void mnCliente_Click(object sender, EventArgs e)
        {
            AbirTelaCliente();
        }

        private void mnCartao_Click(object sender, EventArgs e)
        {
            AbrirTelaCartao();
        }

        private void cESTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AbrirTelaCest();
        }

        private void financeiroToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }


        private void registroManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AbirRegistroManual();
        }

        private void produtosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the product report dialog.
            ImprimirProduto();
        }

        private void ImprimirProduto()
        {
            var tela = new QuateTor.UI.ConfiguradorPDV.Relatorios.FrmRelatorioProduto();
            tela.ShowDialog();
        }

        private void configuraçõesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var configuracoesPDV = new FrmConfiguracoesPDV();
            configuracoesPDV.ShowDialog();
        }

        private void validarProdutosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AuditarDadosDeCadastro();
        }

        #endregion

        /// <summary>
        /// Wired to the "Financeiro (Sincronismo)" menu item, whose visibility ConfigurarTela ties
        /// to configUtilizaFinanceiro.
        /// </summary>
        private void financeiroToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
           AbirTelaSincronismo();
        }

        /// <summary>
        /// Disposes the designer component container, which holds the ToolTip, before the base Form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a maximized MDI container with the menu on top, the status strip at the
        /// bottom, and a left panel holding the title, the logo and the package label. The version
        /// text set here is replaced at startup by VisualizarVersaoSistema.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMain));
            this.statusStrip = new StatusStrip();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this.tslLogin = new ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new ToolStripStatusLabel();
            this.tslEmpresa = new ToolStripStatusLabel();
            this.toolTip = new ToolTip(this.components);
            this.menuStrip1 = new MenuStrip();
            this.cadastroToolStripMenuItem = new ToolStripMenuItem();
            this.mnEmpresa = new ToolStripMenuItem();
            this.mnCliente = new ToolStripMenuItem();
            this.mnProdutos = new ToolStripMenuItem();
            this.mnProduto = new ToolStripMenuItem();
            this.mnIBPT = new ToolStripMenuItem();
            this.cESTToolStripMenuItem = new ToolStripMenuItem();
            this.mnOperador = new ToolStripMenuItem();
            this.mnCartao = new ToolStripMenuItem();
            this.mnPdv = new ToolStripMenuItem();
            this.relatórioToolStripMenuItem = new ToolStripMenuItem();
            this.produtosToolStripMenuItem = new ToolStripMenuItem();
            this.ferramentasToolStripMenuItem = new ToolStripMenuItem();
            this.validarProdutosToolStripMenuItem = new ToolStripMenuItem();
            this.sicronismoToolStripMenuItem = new ToolStripMenuItem();
            this.configuraçãoToolStripMenuItem = new ToolStripMenuItem();
            this.mnBD = new ToolStripMenuItem();
            this.mnImpressora = new ToolStripMenuItem();
            this.mnRelatorioConfiguracao = new ToolStripMenuItem();
            this.fluxoCaixaToolStripMenuItem = new ToolStripMenuItem();
            this.configuraçõesToolStripMenuItem = new ToolStripMenuItem();
            this.mnPrefrerencias = new ToolStripMenuItem();
            this.ajudaToolStripMenuItem = new ToolStripMenuItem();
            this.registroToolStripMenuItem = new ToolStripMenuItem();
            this.registroManualToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.versaoToolStripMenuItem = new ToolStripTextBox();
            this.pnlFundo = new Panel();
            this.label1 = new Label();
            this.pbxLogo = new PictureBox();
            this.lblPacote = new Label();
            this.statusStrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.pnlFundo.SuspendLayout();
            ((ISupportInitialize)(this.pbxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel2,
            this.tslLogin,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel3,
            this.tslEmpresa});
            this.statusStrip.Location = new Point(0, 417);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new Padding(1, 0, 19, 0);
            this.statusStrip.Size = new Size(715, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new Size(29, 17);
            this.toolStripStatusLabel2.Text = "Op.:";
            // 
            // tslLogin
            // 
            this.tslLogin.Name = "tslLogin";
            this.tslLogin.Size = new Size(37, 17);
            this.tslLogin.Text = "Login";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(10, 17);
            this.toolStripStatusLabel1.Text = "|";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new Size(58, 17);
            this.toolStripStatusLabel3.Text = "Empresa: ";
            // 
            // tslEmpresa
            // 
            this.tslEmpresa.Name = "tslEmpresa";
            this.tslEmpresa.Size = new Size(52, 17);
            this.tslEmpresa.Text = "Empresa";
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = Color.DimGray;
            this.menuStrip1.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.cadastroToolStripMenuItem,
            this.relatórioToolStripMenuItem,
            this.ferramentasToolStripMenuItem,
            this.configuraçãoToolStripMenuItem,
            this.ajudaToolStripMenuItem,
            this.toolStripMenuItem1,
            this.versaoToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new Padding(8, 2, 0, 2);
            this.menuStrip1.Size = new Size(715, 27);
            this.menuStrip1.TabIndex = 13;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // cadastroToolStripMenuItem
            // 
            this.cadastroToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnEmpresa,
            this.mnCliente,
            this.mnProdutos,
            this.mnCartao,
            this.mnOperador,
            this.mnPdv});
            this.cadastroToolStripMenuItem.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cadastroToolStripMenuItem.ForeColor = SystemColors.AppWorkspace;
            this.cadastroToolStripMenuItem.Name = "cadastroToolStripMenuItem";
            this.cadastroToolStripMenuItem.Size = new Size(74, 23);
            this.cadastroToolStripMenuItem.Text = "Cadastro";
            // 
            // mnEmpresa
            // 
            this.mnEmpresa.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mnEmpresa.Name = "mnEmpresa";
            this.mnEmpresa.Size = new Size(134, 22);
            this.mnEmpresa.Text = "Empresa";
            this.mnEmpresa.Click += new EventHandler(this.mnEmpresa_Click);
            // 
            // mnCliente
            // 
            this.mnCliente.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mnCliente.Name = "mnCliente";
            this.mnCliente.Size = new Size(134, 22);
            this.mnCliente.Text = "Cliente";
            this.mnCliente.Click += new EventHandler(this.mnCliente_Click);
            // 
            // mnCartao
            // 
            this.mnCartao.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mnCartao.Name = "mnCartao";
            this.mnCartao.Size = new Size(134, 22);
            this.mnCartao.Text = "Cartão";
            this.mnCartao.Click += new EventHandler(this.mnCartao_Click);
            // 
            // mnProdutos
            // 
            this.mnProdutos.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnProduto,
            this.mnIBPT,
            this.cESTToolStripMenuItem});
            this.mnProdutos.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mnProdutos.Name = "mnProdutos";
            this.mnProdutos.Size = new Size(134, 22);
            this.mnProdutos.Text = "Produtos";
            // 
            // mnProduto
            // 
            this.mnProduto.Name = "mnProduto";
            this.mnProduto.Size = new Size(123, 22);
            this.mnProduto.Text = "Produto";
            this.mnProduto.Click += new EventHandler(this.mnProduto_Click);
            // 
            // mnIBPT
            // 
            this.mnIBPT.Name = "mnIBPT";
            this.mnIBPT.Size = new Size(123, 22);
            this.mnIBPT.Text = "IBPT";
            this.mnIBPT.Click += new EventHandler(this.mnIBPT_Click);
            // 
            // cESTToolStripMenuItem
            // 
            this.cESTToolStripMenuItem.Name = "cESTToolStripMenuItem";
            this.cESTToolStripMenuItem.Size = new Size(123, 22);
            this.cESTToolStripMenuItem.Text = "CEST";
            this.cESTToolStripMenuItem.Click += new EventHandler(this.cESTToolStripMenuItem_Click);
            // 
            // mnOperador
            // 
            this.mnOperador.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mnOperador.Name = "mnOperador";
            this.mnOperador.Size = new Size(134, 22);
            this.mnOperador.Text = "Operador";
            this.mnOperador.Click += new EventHandler(this.mnOperador_Click);
            // 
            // mnPdv
            // 
            this.mnPdv.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mnPdv.Name = "mnPdv";
            this.mnPdv.Size = new Size(134, 22);
            this.mnPdv.Text = "PDV";
            this.mnPdv.Click += new EventHandler(this.mnPdv_Click);
            // 
            // relatórioToolStripMenuItem
            // 
            this.relatórioToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.produtosToolStripMenuItem});
            this.relatórioToolStripMenuItem.ForeColor = SystemColors.AppWorkspace;
            this.relatórioToolStripMenuItem.Name = "relatórioToolStripMenuItem";
            this.relatórioToolStripMenuItem.Size = new Size(76, 23);
            this.relatórioToolStripMenuItem.Text = "Relatório";
            // 
            // produtosToolStripMenuItem
            // 
            this.produtosToolStripMenuItem.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.produtosToolStripMenuItem.Name = "produtosToolStripMenuItem";
            this.produtosToolStripMenuItem.Size = new Size(129, 22);
            this.produtosToolStripMenuItem.Text = "Produtos";
            this.produtosToolStripMenuItem.Click += new EventHandler(this.produtosToolStripMenuItem_Click);
            // 
            // ferramentasToolStripMenuItem
            // 
            this.ferramentasToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.validarProdutosToolStripMenuItem,
            this.sicronismoToolStripMenuItem});
            this.ferramentasToolStripMenuItem.ForeColor = SystemColors.AppWorkspace;
            this.ferramentasToolStripMenuItem.Name = "ferramentasToolStripMenuItem";
            this.ferramentasToolStripMenuItem.Size = new Size(78, 23);
            this.ferramentasToolStripMenuItem.Text = "Auditoria";
            // 
            // validarProdutosToolStripMenuItem
            // 
            this.validarProdutosToolStripMenuItem.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.validarProdutosToolStripMenuItem.Name = "validarProdutosToolStripMenuItem";
            this.validarProdutosToolStripMenuItem.Size = new Size(218, 22);
            this.validarProdutosToolStripMenuItem.Text = "Dados de Cadastros";
            this.validarProdutosToolStripMenuItem.Click += new EventHandler(this.validarProdutosToolStripMenuItem_Click);
            // 
            // sicronismoToolStripMenuItem
            // 
            this.sicronismoToolStripMenuItem.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.sicronismoToolStripMenuItem.Name = "sicronismoToolStripMenuItem";
            this.sicronismoToolStripMenuItem.Size = new Size(218, 22);
            this.sicronismoToolStripMenuItem.Text = "Financeiro (Sincronismo)";
            this.sicronismoToolStripMenuItem.Click += new EventHandler(this.financeiroToolStripMenuItem_Click_1);
            // 
            // configuraçãoToolStripMenuItem
            // 
            this.configuraçãoToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnBD,
            this.mnImpressora,
            this.mnRelatorioConfiguracao,
            this.configuraçõesToolStripMenuItem,
            this.mnPrefrerencias});
            this.configuraçãoToolStripMenuItem.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.configuraçãoToolStripMenuItem.ForeColor = SystemColors.AppWorkspace;
            this.configuraçãoToolStripMenuItem.Name = "configuraçãoToolStripMenuItem";
            this.configuraçãoToolStripMenuItem.Size = new Size(102, 23);
            this.configuraçãoToolStripMenuItem.Text = "Configuração";
            // 
            // mnBD
            // 
            this.mnBD.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mnBD.Name = "mnBD";
            this.mnBD.Size = new Size(188, 22);
            this.mnBD.Text = "Banco de Dados";
            this.mnBD.Click += new EventHandler(this.mnBD_Click);
            // 
            // mnImpressora
            // 
            this.mnImpressora.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mnImpressora.Name = "mnImpressora";
            this.mnImpressora.Size = new Size(188, 22);
            this.mnImpressora.Text = "Impressora";
            this.mnImpressora.Click += new EventHandler(this.mnImpressora_Click);
            // 
            // mnRelatorioConfiguracao
            // 
            this.mnRelatorioConfiguracao.DropDownItems.AddRange(new ToolStripItem[] {
            this.fluxoCaixaToolStripMenuItem});
            this.mnRelatorioConfiguracao.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mnRelatorioConfiguracao.Name = "mnRelatorioConfiguracao";
            this.mnRelatorioConfiguracao.Size = new Size(188, 22);
            this.mnRelatorioConfiguracao.Text = "Relatórios";
            // 
            // fluxoCaixaToolStripMenuItem
            // 
            this.fluxoCaixaToolStripMenuItem.Name = "fluxoCaixaToolStripMenuItem";
            this.fluxoCaixaToolStripMenuItem.Size = new Size(141, 22);
            this.fluxoCaixaToolStripMenuItem.Text = "Fluxo Caixa";
            this.fluxoCaixaToolStripMenuItem.Click += new EventHandler(this.fluxoCaixaToolStripMenuItem_Click);
            // 
            // configuraçõesToolStripMenuItem
            // 
            this.configuraçõesToolStripMenuItem.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.configuraçõesToolStripMenuItem.Name = "configuraçõesToolStripMenuItem";
            this.configuraçõesToolStripMenuItem.Size = new Size(188, 22);
            this.configuraçõesToolStripMenuItem.Text = "Configurações PDV";
            this.configuraçõesToolStripMenuItem.Click += new EventHandler(this.configuraçõesToolStripMenuItem_Click);
            // 
            // mnPrefrerencias
            // 
            this.mnPrefrerencias.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mnPrefrerencias.Name = "mnPrefrerencias";
            this.mnPrefrerencias.Size = new Size(188, 22);
            this.mnPrefrerencias.Text = "Parâmetros (ADM)";
            this.mnPrefrerencias.Click += new EventHandler(this.mnPrefrerencias_Click);
            // 
            // ajudaToolStripMenuItem
            // 
            this.ajudaToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.registroToolStripMenuItem});
            this.ajudaToolStripMenuItem.ForeColor = SystemColors.AppWorkspace;
            this.ajudaToolStripMenuItem.Name = "ajudaToolStripMenuItem";
            this.ajudaToolStripMenuItem.Size = new Size(56, 23);
            this.ajudaToolStripMenuItem.Text = "Ajuda";
            // 
            // registroToolStripMenuItem
            // 
            this.registroToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.registroManualToolStripMenuItem});
            this.registroToolStripMenuItem.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.registroToolStripMenuItem.Name = "registroToolStripMenuItem";
            this.registroToolStripMenuItem.Size = new Size(125, 22);
            this.registroToolStripMenuItem.Text = "Registro";
            // 
            // registroManualToolStripMenuItem
            // 
            this.registroManualToolStripMenuItem.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.registroManualToolStripMenuItem.Name = "registroManualToolStripMenuItem";
            this.registroManualToolStripMenuItem.Size = new Size(172, 22);
            this.registroManualToolStripMenuItem.Text = "Registro Manual";
            this.registroManualToolStripMenuItem.Click += new EventHandler(this.registroManualToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(12, 23);
            this.toolStripMenuItem1.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // versaoToolStripMenuItem
            // 
            this.versaoToolStripMenuItem.Alignment = ToolStripItemAlignment.Right;
            this.versaoToolStripMenuItem.Enabled = false;
            this.versaoToolStripMenuItem.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.versaoToolStripMenuItem.Margin = new Padding(1, 0, 3, 0);
            this.versaoToolStripMenuItem.Name = "versaoToolStripMenuItem";
            this.versaoToolStripMenuItem.ReadOnly = true;
            this.versaoToolStripMenuItem.RightToLeft = RightToLeft.No;
            this.versaoToolStripMenuItem.Size = new Size(145, 23);
            this.versaoToolStripMenuItem.Text = "Versão 2015.07.01.1030";
            this.versaoToolStripMenuItem.TextBoxTextAlign = HorizontalAlignment.Center;
            // 
            // pnlFundo
            // 
            this.pnlFundo.BackColor = SystemColors.MenuHighlight;
            this.pnlFundo.Controls.Add(this.lblPacote);
            this.pnlFundo.Controls.Add(this.label1);
            this.pnlFundo.Controls.Add(this.pbxLogo);
            this.pnlFundo.Dock = DockStyle.Left;
            this.pnlFundo.Location = new Point(0, 27);
            this.pnlFundo.Name = "pnlFundo";
            this.pnlFundo.Size = new Size(277, 390);
            this.pnlFundo.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI", 23F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = SystemColors.Window;
            this.label1.Location = new Point(11, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(266, 42);
            this.label1.TabIndex = 156;
            this.label1.Text = "Configurador PDV";
            // 
            // pbxLogo
            // 
            this.pbxLogo.BackColor = Color.Transparent;
            this.pbxLogo.BorderStyle = BorderStyle.FixedSingle;
            this.pbxLogo.Image = ((Image)(resources.GetObject("pbxLogo.Image")));
            this.pbxLogo.Location = new Point(12, 57);
            this.pbxLogo.Name = "pbxLogo";
            this.pbxLogo.Size = new Size(251, 126);
            this.pbxLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbxLogo.TabIndex = 157;
            this.pbxLogo.TabStop = false;
            // 
            // lblPacote
            // 
            this.lblPacote.Font = new Font("Segoe UI", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblPacote.ForeColor = Color.Gold;
            this.lblPacote.Location = new Point(12, 201);
            this.lblPacote.Name = "lblPacote";
            this.lblPacote.Size = new Size(251, 48);
            this.lblPacote.TabIndex = 19;
            this.lblPacote.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new Size(715, 439);
            this.Controls.Add(this.pnlFundo);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip);
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Margin = new Padding(4);
            this.Name = "FrmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configurador PDV";
            this.WindowState = FormWindowState.Maximized;
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlFundo.ResumeLayout(false);
            this.pnlFundo.PerformLayout();
            ((ISupportInitialize)(this.pbxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
