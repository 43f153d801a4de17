/*
 * Drives the Configurador through its first start and its registration screens on new databases.
 * ConfiguradorFixture creates the PDV-side databases and an ERP database loaded from a SQL script,
 * and removes the saved connection file. It then answers the windows the start shows: FrmBD gets
 * five database entries, and FrmLogin gets the ERP supervisor's login. The test class shares that
 * one FrmMain and its static state, so tests use FrmMain.empresaSelecionada as set during the
 * start. Tests fill forms through public members, or through private controls found by reflection,
 * and read the results back through services resolved from CompositionRoot. A separate class
 * starts the built program in a copied folder and closes its database window from outside.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Clientes;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Domain.Interfaces.Services.Financeiro;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Domain.Interfaces.Services.Impressoras;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Tests.Infra;
using QuateTor.UI.Comum.Classes;
using QuateTor.UI.Comum.Views;
using QuateTor.UI.ConfiguradorPDV;
using QuateTor.UI.ConfiguradorPDV.Cest;
using QuateTor.UI.ConfiguradorPDV.Clientes;
using QuateTor.UI.ConfiguradorPDV.Ibpts;
using QuateTor.UI.ConfiguradorPDV.Produtos;
using QuateTor.UI.ConfiguradorPDV.Relatorios;
using QuateTor.UI.ConfiguradorPDV.Relatorios.Filtros;
using Xunit;

namespace QuateTor.Tests.Configurador
{
    /// <summary>
    /// The Configurador's first start on new databases and the ERP stand-in's data: FrmMain asks for
    /// the databases and the user logs in as the ERP's supervisor.
    /// </summary>
    public class ConfiguradorFixture : IDisposable
    {
        public ConfiguradorFixture()
        {
            Pasta = Banco.NovaPasta();
            // Each database is created in the same new folder; the Triavel entry saved later
            // reuses PDV.FDB rather than getting a file of its own.
            foreach (var nome in new[] { "pdv", "sat", "nfce", "versao", "atualizacao" })
                Banco.Criar(Pasta, nome);
            // The ERP database is created with the extra false argument and then filled by running
            // erp.sql through isql.
            Banco.Isql(Banco.Criar(Pasta, "financeiro", false), File.ReadAllText(Path.Combine(Banco.Raiz, "stubs", "Erp", "erp.sql")));
            // With the connection file gone, FrmBD.ExisteArquivoBD reports no saved settings and
            // the start below opens the database screen first.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConexaoBancoDados.xml"));
            CompositionRoot.Wire(new NinjectModulo());
            Mapeamento.Registrar();
            StartUnity.Start();

            // As Program.Main starts it.
            Principal = Telas.Responder(() =>
            {
                // ShowDialog blocks until the handler below closes the window, and only then is
                // FrmMain built.
                if (!FrmBD.ExisteArquivoBD()) new FrmBD(EnumTipoBD.Null).ShowDialog();
                return new FrmMain();
            }, tela =>
            {
                // The handler is called for each window shown during the start; only the database
                // and login windows are answered.
                if (tela is FrmBD bd)
                {
                    // Each pair is a database type and its file name; one Salvar per pair stores
                    // the five entries in this order.
                    foreach (var banco in new[] { Tuple.Create(EnumTipoBD.PDV, "PDV"), Tuple.Create(EnumTipoBD.SAT, "SAT"), Tuple.Create(EnumTipoBD.NFCE, "NFCE"), Tuple.Create(EnumTipoBD.Financeiro, "FINANCEIRO"), Tuple.Create(EnumTipoBD.Triavel, "PDV") })
                    {
                        bd.cmbTipoBD.SelectedItem = banco.Item1;
                        bd.txtDataBase.Text = Path.Combine(Pasta, banco.Item2 + ".FDB");
                        bd.txtUsuario.Text = "SYSDBA";
                        bd.txtSenha.Text = "masterkey";
                        bd.Salvar();
                    }
                    // Closing the window ends ShowDialog, so the start goes on to FrmMain.
                    bd.Close();
                }
                else if (tela is FrmLogin login)
                {
                    // The supervisor credentials from the ERP data; the first test checks that
                    // they log in as Supervisor.
                    login.Logar("Ana Souza", "1234");
                    login.Close();
                }
            });
        }

        public string Pasta { get; private set; }
        public FrmMain Principal { get; private set; }

        public void Dispose()
        {
            Principal.Dispose();
        }
    }

    public class ConfiguradorTests : IClassFixture<ConfiguradorFixture>
    {
        private readonly ConfiguradorFixture _configurador;

        public ConfiguradorTests(ConfiguradorFixture configurador)
        {
            _configurador = configurador;
        }

        [Fact]
        public void Inicio_PedeOsBancosEEntraComOSupervisorDoErp()
        {
            // These statics were set during the fixture's start and are read here without any
            // further login.
            Assert.Equal("Mercadinho Boa Vista Ltda", FrmMain.empresaSelecionada.RazaoSocial);
            Assert.True(FrmMain.configUtilizaFinanceiro);
            Assert.Equal(Path.Combine(_configurador.Pasta, "FINANCEIRO.FDB"), BancoDados.ObterPorTipoBd(EnumTipoBD.Financeiro).DataBase);
            var operadores = CompositionRoot.Resolve<IOperadorService>();
            Assert.Equal(EnumTipoOperador.Supervisor, operadores.Logar("Ana Souza", "1234").TipoOperador);
            Assert.Equal(EnumTipoOperador.Operador, operadores.Logar("Bruno Lima", "4321").TipoOperador);
            // A name present in the ERP data must not appear among the operators.
            Assert.DoesNotContain(operadores.ObterTodos(), x => x.Nome == "Carla Dias");
        }

        [Fact]
        public void Empresa_IncluiComAsConfiguracoesERecusaSemCnpj()
        {
            var tela = new FrmEmpresa();
            tela.Listar();
            tela.Novo();
            tela.registro.RazaoSocial = "Filial Norte Ltda";
            // Without a CNPJ Salvar returns false; Telas.Responder answers the message the form
            // shows.
            Assert.False(Telas.Responder(() => tela.Salvar()));

            tela.registro.Cnpj = "11444777000161";
            tela.registro.InscricaoEstadual = "244555666777";
            tela.registro.NomeFantasia = "Filial Norte";
            tela.registro.Endereco.Logradouro = "Rua B";
            tela.registro.Endereco.Numero = "1";
            tela.registro.Endereco.Bairro = "Norte";
            tela.registro.Endereco.Municipio = "Campinas";
            tela.registro.Endereco.Cep = "13050000";
            tela.registro.Endereco.Uf = EnumEstadoSiglaUf.SP;
            tela.registro.Configuracao.RegimeTributario = EnumRegimeTributario.SimplesNacional;
            Assert.True(Telas.Responder(() => tela.Salvar()));

            var empresa = CompositionRoot.Resolve<IEmpresaService>().ObterTodos().Single(x => x.Cnpj == "11444777000161");
            // Storing a company also stores current PDV settings for it.
            Assert.NotEmpty(CompositionRoot.Resolve<IPdvConfiguracaoService>().ObterTodosAtuaisPorEmpresaId(empresa.EmpresaId));
        }

        [Fact]
        public void Operador_CadastradoEntraEExcluidoNaoEntra()
        {
            var operadores = CompositionRoot.Resolve<IOperadorService>();
            var tela = new FrmOperador();
            tela.Novo();
            tela.registro.Codigo = "90";
            tela.registro.Nome = "Dora Reis";
            tela.registro.Login = "dora";
            tela.registro.Senha = "77";
            Assert.True(Telas.Responder(() => tela.Salvar()));
            // The new operator is tied to the company selected at start.
            Assert.Equal(FrmMain.empresaSelecionada.EmpresaId, operadores.Logar("dora", "77").Empresa.EmpresaId);

            tela.Selecionar(operadores.Logar("dora", "77"));
            // Excluir returns nothing, so the lambda returns 0 to give Telas.Responder a value;
            // after deletion Logar returns null.
            Telas.Responder(() => { tela.Excluir(); return 0; });
            Assert.Null(operadores.Logar("dora", "77"));
        }

        [Fact]
        public void Cliente_IncluidoEExcluido()
        {
            var clientes = CompositionRoot.Resolve<IClienteService>();
            var tela = new FrmClienteList();
            tela.Novo();
            tela.registro.Cpf = "11144477735";
            tela.registro.RazaoSocial = "Marta Alves";
            tela.registro.NomeFantasia = "Marta";
            Assert.True(Telas.Responder(() => tela.Salvar()));
            // Selecionar loads the stored client back into the form's record.
            tela.Selecionar(clientes.ObterPorCpf("11144477735"));
            Assert.Equal("Marta Alves", tela.registro.RazaoSocial);

            Telas.Responder(() => { tela.Excluir(); return 0; });
            Assert.Null(clientes.ObterPorCpf("11144477735"));
        }

        [Fact]
        public void Produto_IncluidoComImpostosERecusadoComNcmInvalido()
        {
            var tela = new FrmProdutoList();
            tela.Novo();
            tela.registro.Descricao = "Cerveja Lata 350ml";
            tela.registro.CodigoBarras = "7891149103102";
            tela.registro.ReferenciaProduto = "CERV350";
            tela.registro.ValorVenda = 3.79m;
            tela.registro.Csosn.CsosnId = "500";
            tela.registro.CstPisCofins = "49";
            tela.registro.Irpj = EnumProdutoIrpj.Venda;
            tela.registro.EmbalagemId = 1;
            tela.registro.Ncm.Codigo = "12345678";
            // The same product with NCM 12345678 is refused; only the NCM changes before the save
            // that succeeds.
            Assert.False(Telas.Responder(() => tela.Salvar()));

            tela.registro.Ncm.Codigo = "22030000";
            Assert.True(Telas.Responder(() => tela.Salvar()));
            var produto = CompositionRoot.Resolve<IProdutoService>().ObterPorCodigoBarras("7891149103102");
            Assert.Equal("22030000", produto.Ncm.Codigo);
            Assert.Equal("500", produto.Csosn.CsosnId);
        }

        [Fact]
        public void Ibpt_CarregaATabelaDoAnoUmaVezSo()
        {
            var ibpt = CompositionRoot.Resolve<IIbptService>();
            // Loaded twice: an unchanged row count shows that the second load adds nothing.
            new FrmIbptList(false).Atualizar(false);
            var linhas = ibpt.ObterTodos().Count();
            new FrmIbptList(false).Atualizar(false);

            Assert.Equal(linhas, ibpt.ObterTodos().Count());
            Assert.Equal("26.1.A", ibpt.ObterPorCodigo("22030000").Single().Versao);
            Assert.DoesNotContain(ibpt.ObterTodos(), x => x.Versao == "24.1.A");
        }

        [Fact]
        public void Cest_CarregaATabelaDoArquivo()
        {
            new FrmCestList(false).Atualizar(false);

            Assert.Equal("2203.00.00", CompositionRoot.Resolve<ICestService>().ObterPorCodigo("0302100").NcmSh);
        }

        [Fact]
        public void Pdv_VinculaOPrimeiroPdvLivreDoErp()
        {
            // Salvar is answered through Telas.Responder; Single then requires exactly one PDV to
            // be stored.
            Telas.Responder(() => { new FrmPDV().Salvar(); return 0; });

            var pdv = CompositionRoot.Resolve<IPdvService>().ObterTodos().Single();
            // The ERP terminal whose id matches the new PDV's id is marked as linked.
            Assert.True(CompositionRoot.Resolve<IPdvFinanceiroService>().ObterTodos().Single(x => x.PdvFinanceiroId == pdv.PdvId).Vinculado);
        }

        [Fact]
        public void Impressora_GravadaUmaVezEAlteradaDepois()
        {
            var tela = new FrmConfiguraImpressora();
            tela.cmbFabricante.SelectedItem = "Elgin";
            tela.cmbModelo.Text = "i7";
            tela.cmbImpressora.Text = "TERMICA";
            tela.cmbComunicacao.SelectedItem = EnumInterfaceDeComunicacao.USB;
            tela.Salvar();
            tela.cmbModelo.Text = "i9";
            // The second save updates the stored printer, so ObterImpressora and a new form both
            // give i9.
            tela.Salvar();

            var impressora = CompositionRoot.Resolve<IImpressoraPdvService>().ObterImpressora();
            Assert.Equal("i9", impressora.ModeloImpressora);
            Assert.Equal("i9", new FrmConfiguraImpressora().cmbModelo.Text);
        }

        [Fact]
        public void ConfiguracoesDeRelatorioEDoPdv_GravadasPorCampo()
        {
            var fluxo = new FrmConfiguracaoRelatorioFluxoCaixa();
            // Field positions in campos match the PdvConfiguracaoCampoId values asserted below: 6
            // here, 14 for the PDV screen.
            fluxo.campos[6].SelectedIndex = 0;
            fluxo.Salvar();
            var pdv = new FrmConfiguracoesPDV();
            pdv.campos[14].SelectedIndex = 3;
            pdv.txtServicoEndereco.Text = "http://localhost:8080";
            pdv.Salvar();

            var configuracoes = CompositionRoot.Resolve<IPdvConfiguracaoService>().ObterTodosAtuaisPorEmpresaId(FrmMain.empresaSelecionada.EmpresaId);
            Assert.Equal(0, configuracoes.Last(x => x.PdvConfiguracaoCampoId == 6).CampoNumerico);
            // Index 3 of field 14 is stored as the numeric value of
            // EnumVisualizarProduto.CodigoBarras.
            Assert.Equal((decimal)EnumVisualizarProduto.CodigoBarras, configuracoes.Last(x => x.PdvConfiguracaoCampoId == 14).CampoNumerico);
            Assert.Equal(0, new FrmConfiguracaoRelatorioFluxoCaixa().campos[6].SelectedIndex);
            Assert.Equal("http://localhost:8080", new FrmConfiguracoesPDV().txtServicoEndereco.Text);
        }

        [Fact]
        public void Parametros_SoOSupervisorLiberaEATransmissaoRemotaEGravada()
        {
            // A plain operator cannot release the parameters screen; the supervisor can.
            Assert.False(new FrmSenhaZenroren().Liberar("Bruno Lima", "4321"));
            Assert.True(new FrmSenhaZenroren().Liberar("Ana Souza", "1234"));

            var tela = new FrmConfiguracaoZenroren();
            var tipos = (ComboBox)typeof(FrmConfiguracaoZenroren).GetField("cmbTipoTransmissaoSefaz", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tela);
            // GetItemText gives each item's shown text, so this checks both the items and their
            // order.
            Assert.Equal(new[] { "Sat", "Gerenciador", "HOMOLOGACAO", "Contingencia" }, tipos.Items.Cast<object>().Select(tipos.GetItemText));
            ((RadioButton)typeof(FrmConfiguracaoZenroren).GetField("rdbTransmSatRemoto", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tela)).Checked = true;
            tela.Salvar();

            // Choosing remote SAT transmission stores 2 in field 1.
            Assert.Equal(2, CompositionRoot.Resolve<IPdvConfiguracaoService>().ObterTodosAtuaisPorEmpresaId(FrmMain.empresaSelecionada.EmpresaId).Last(x => x.PdvConfiguracaoCampoId == 1).CampoNumerico);
        }

        [Fact]
        public void RelatorioDeProdutos_DaOCfopDaVendaDeCadaProduto()
        {
            var arroz = new FrmRelatorioProduto().ObterModelos().Single(x => x.ProdutoCodigo == "10");

            Assert.Equal("5102", arroz.Cfop);
            Assert.Equal("10063021", arroz.NcmCodigo);
        }

        [Fact]
        public void Auditoria_ListaOProdutoComNcmInvalido()
        {
            // Written straight into PDV.FDB with isql, so the product with a four-digit NCM
            // reaches the database without going through the product service.
            Banco.Isql(Path.Combine(_configurador.Pasta, "PDV.FDB"), "insert into produto (produto_id, produto_grupo_id, embalagem_id, codigo, referencia_produto, codigo_barras, descricao, unidade_medida, valor_venda, ncm, csosn, cst_pis_cofins, irpj, origem) values (77, 1, 1, '77', 'NCMCURTO', '', 'Produto com NCM curto', 'UN', 1, '1234', '102', '49', 1, '0');");
            var erros = new AuditoriaDadosCadastro(FrmMain.empresaSelecionada, CompositionRoot.Resolve<IProdutoService>(), CompositionRoot.Resolve<IClienteService>()).ObterTodosErros().ToList();

            var tela = new FrmGeral(erros, FrmMain.empresaSelecionada, "Verificação");
            Assert.Contains(erros, x => x.Tabela == "Produto" && x.Codigo == "77");
            // The grid shows one row for each error.
            Assert.Equal(erros.Count, tela.dgvErros.Rows.Count);
        }

        [Fact]
        public void Cartao_NoMenuCadastroComoOsClientesAbreOCadastroDeCartoes()
        {
            // The menu items are private fields of the shared main form, read by reflection.
            Func<string, ToolStripMenuItem> menu = nome => (ToolStripMenuItem)typeof(FrmMain).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_configurador.Principal);
            var cartao = menu("mnCartao");
            Form aberta = null;

            Assert.Contains(cartao, menu("cadastroToolStripMenuItem").DropDownItems.Cast<ToolStripItem>());
            // The card item is available exactly when the clients item is.
            Assert.Equal(menu("mnCliente").Available, cartao.Available);
            // The click opens a window; the handler records it and closes it so the click returns.
            Telas.Responder(() => { cartao.PerformClick(); return 0; }, tela =>
            {
                aberta = tela;
                tela.Close();
            });
            Assert.IsType<FrmCartao>(aberta);
        }

        [Fact]
        public void Cliente_NovoSalvoVazioDaAMensagemDaValidacao()
        {
            var tela = new FrmClienteList();
            tela.Novo();

            Assert.False(Telas.Responder(() => tela.Salvar()));
            Assert.Contains("Razão Social deve conter entre 2 e 60 caracteres !", Telas.Mensagens.Last());
        }

        [Fact]
        public void RegistroManual_RecusaUmaChaveQualquer()
        {
            var tela = new FrmRegistroManual(FrmMain.empresaSelecionada);

            Assert.False(tela.Registrar("ABCDEF1234567890"));
            Assert.Equal("Registro inválido!", tela.lblMensagem.Text);
        }
    }

    /// <summary>The first start as a user makes it: ConfiguradorPDV.exe in a folder without ConexaoBancoDados.xml.</summary>
    public class ConfiguradorPrimeiroInicioTests
    {
        [Fact]
        public void PrimeiroInicio_DeixadoSemBancoTerminaSemExcecao()
        {
            var pasta = Banco.NovaPasta();
            // Copies the build folder with hard links, falling back to a plain copy, then removes
            // the connection file so the program starts as it would on first run.
            Process.Start("bash", string.Format("-c \"(cp -al '{0}'/. '{1}' || cp -a '{0}'/. '{1}') && rm -f '{1}/ConexaoBancoDados.xml'\"", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'), pasta)).WaitForExit();
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(pasta, "ConfiguradorPDV.exe") + "\"") { UseShellExecute = false, RedirectStandardError = true };
            using (var configurador = Process.Start(info))
            {
                // Standard error is read asynchronously from the start, so a full pipe cannot
                // stall the program while the test waits for it to exit.
                var erros = configurador.StandardError.ReadToEndAsync();
                // The database screen is left with Esc, its Fechar.
                Process.Start("timeout", "60 xdotool search --sync --onlyvisible --name \"Banco de Dados\" mousemove --window %1 30 30 key Escape").WaitForExit();
                // The program must exit within 60 seconds with code 0 and write no exception to
                // standard error.
                Assert.True(configurador.WaitForExit(60000));
                Assert.Equal(0, configurador.ExitCode);
                Assert.DoesNotContain("Exception", erros.Result);
            }
        }
    }
}
