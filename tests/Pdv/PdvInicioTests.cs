/*
 * Drives the PDV end to end from xUnit against the Firebird databases that the fixtures prepare.
 * Most tests run the real start through Sonda.Iniciar in a child process and then check what it
 * printed, its exit code and what it stored in the PDV and ERP databases. The rest build screens
 * in process or change settings before a run. Each test class gets its own fixture instance. Tests
 * in the same class share it, so they read the newest sale or count sales rather than assume an
 * empty database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using QuateTor.Domain.Entities.Geral.BancoDados;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Entities.Impressoras;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Domain.Interfaces.Services.Impressoras;
using QuateTor.Domain.Interfaces.Services.Sats;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.Interfaces.Services.Bancarios;
using QuateTor.Domain.Interfaces.Services.FluxosCaixa;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Infra.Xml.XmlSat.ConsultarStatusOperacionais;
using QuateTor.Tests.Comum;
using QuateTor.Tests.Dados.Pdv;
using QuateTor.Tests.Infra;
using QuateTor.UI.Comum.Classes;
using QuateTor.UI.PDV;
using RalsaLia.Financeiro.Applications.Interfaces.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Applications.Interfaces.ContasPagarReceber;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais.Saidas;
using Unity;
using Xunit;

namespace QuateTor.Tests.Pdv
{
    /// <summary>The PDV's databases with its SAT and the ERP, the ERP's entry saved as the database screen saves it.</summary>
    public class PdvInicioFixture : PdvComErpFixture
    {
        public PdvInicioFixture()
        {
            // The ERP's database entry must be saved before PreencherBds runs, because the fill
            // reads every saved entry back through ObterTodos; without it the later ERP lookups
            // through StartUnity would have no Financeiro database.
            var bdService = CompositionRoot.Resolve<IBDService>();
            bdService.Salvar(new BD { TipoBD = EnumTipoBD.Financeiro, DataBase = Path.Combine(Pasta, "FINANCEIRO.FDB"), UserID = "SYSDBA", Password = "masterkey" });
            BancoDados.PreencherBds(bdService.ObterTodos());
        }
    }

    /// <summary>
    /// The operator half must run before the supervisor half. Once the supervisor has opened the
    /// cash box, the operator's start would no longer fail on a missing open box.
    /// </summary>
    public class PdvInicioTests : IClassFixture<PdvInicioFixture>
    {
        private readonly PdvInicioFixture _pdv;

        public PdvInicioTests(PdvInicioFixture pdv)
        {
            _pdv = pdv;
        }

        [Fact]
        public void Inicio_OperadorNaoAbreOCaixaEOSupervisorAbreEVaiParaAVenda()
        {
            var caixas = CompositionRoot.Resolve<IFluxoCaixaService>();
            // The operator logs in with no cash box open. The test expects exit code 1, the
            // message for a missing open box, no opening screen in the output, and still no box
            // open afterwards.
            var operador = Sonda.Iniciar("caixa", "123");
            Assert.Equal(1, operador.Item1);
            Assert.Contains("DESCRICAO: " + MensagemTela.MensagemNaoExisteCaixaAberto, operador.Item2);
            Assert.DoesNotContain("FrmFluxoCaixaAbertura", operador.Item2);
            Assert.False(caixas.ExisteCaixaAberto());

            // The supervisor's start reaches the Sonda.Pronto exit code only after passing through
            // the opening screen. It must leave exactly one opening movement of 100, because
            // Single throws on zero or several.
            var supervisor = Sonda.Iniciar("super", "999");
            Assert.Equal(Sonda.Pronto, supervisor.Item1);
            Assert.Contains("FrmFluxoCaixaAbertura", supervisor.Item2);
            Assert.Equal(100m, caixas.ObterPorTipoFluxoCaixa(EnumTipoFluxoCaixa.Abertura).Single().Valor);
        }
    }

    public class PdvVendaTests : IClassFixture<PdvInicioFixture>
    {
        private readonly PdvInicioFixture _pdv;

        public PdvVendaTests(PdvInicioFixture pdv)
        {
            _pdv = pdv;
        }

        [Fact]
        public void Venda_ItensComUmCanceladoPagosEmDinheiroComTrocoEmitidosPeloSatImpressosEEnviadosAoErp()
        {
            // The printer is named TERMICA, and the receipt check further down reads TERMICA.prn
            // from the fixture's folder.
            CompositionRoot.Resolve<IImpressoraPdvService>().Incluir(new Impressora { NomeFabricante = "Tanca", NomeImpressora = "TERMICA", Comunicacao = EnumInterfaceDeComunicacao.USB, Ativo = true });

            // A sale of the unknown code 999 is refused. It runs first, and ObterTodos().Single()
            // below shows that the refusal stored no sale.
            var recusada = Sonda.Iniciar("super", "999", "999");
            Assert.Contains("DESCRICAO: Produto não localizado !", recusada.Item2);
            // Three entries are registered and "cancelar:3" cancels the third, which gives 3 items
            // with 2 active. The sale is paid with 100 in form 1, so the change is 100 − 51.80 =
            // 48.20 and the paid value is 51.80.
            var inicio = Sonda.Iniciar("super", "999", "pagar:1=100", "10", "7891234567895", "10", "cancelar:3");

            Assert.Contains("DESCRICAO: Venda transmitida com sucesso!", inicio.Item2);
            Assert.Contains("FrmTroco", inicio.Item2);
            var venda = CompositionRoot.Resolve<IVendaService>().ObterTodos().Single();
            Assert.Equal(EnumVendaStatus.Enviado, venda.Status);
            // ObterTodos does not carry the items, so the sale is loaded again by id to count
            // them.
            var itens = CompositionRoot.Resolve<IVendaService>().ObterPorId(venda.VendaId).Itens;
            Assert.Equal(3, itens.Count);
            Assert.Equal(2, itens.Count(x => x.Ativo));
            var pagamento = CompositionRoot.Resolve<IPagamentoService>().ObterPorVenda(venda.VendaId).Single();
            Assert.Equal(100m - 51.80m, pagamento.ValorTroco);
            Assert.Equal(51.80m, pagamento.ValorPago);
            // The CFe is looked up by both the sale id and the PDV id, and its key must be exactly
            // 44 digits.
            var cfe = CompositionRoot.Resolve<ICfeService>().ObterPorVendaId(venda.VendaId, venda.PdvId);
            Assert.Matches("^[0-9]{44}$", cfe.Chave);
            // The number the cancel list shows.
            Assert.Equal(cfe.NumeroCfe, CompositionRoot.Resolve<IVendaService>().ObterPorPeriodo(DateTime.Today, DateTime.Today).Single().VendaCfe.NumeroCfe);
            // The printed text is upper-cased first, so the check passes whatever case the receipt
            // layout uses.
            Assert.Contains("ARROZ", File.ReadAllText(Path.Combine(_pdv.Pasta, "TERMICA.prn")).ToUpperInvariant());
            // The ERP's CFe note is resolved from the StartUnity container, not from
            // CompositionRoot, and must carry the same key the PDV stored.
            Assert.Equal(cfe.Chave, StartUnity.container.Resolve<INotaFiscalSaidaCfeAppService>().ObterPorVendaIdEPdvId(venda.VendaId, venda.PdvId).ChaveCfe);
            var noErp = PagamentosNoErp(venda).Single();
            Assert.Equal(NotaFiscalSaidaPagamentoAVistaTipo.Dinheiro, noErp.Tipo);
            Assert.Equal(51.80m, noErp.Valor);
        }

        /// <summary>The cash-basis payments of the sale's note in the ERP.</summary>
        public static List<NotaFiscalSaidaPagamentoAVista> PagamentosNoErp(QuateTor.Domain.Entities.Vendas.Venda venda)
        {
            // The note is found by sale and PDV id, and then its own note id selects the cash
            // payments. PdvPagamentoTests reuses this helper for its card sale.
            var nota = StartUnity.container.Resolve<INotaFiscalSaidaCfeAppService>().ObterPorVendaIdEPdvId(venda.VendaId, venda.PdvId);
            return StartUnity.container.Resolve<INotaFiscalSaidaPagamentoAVistaRepository>().ObterPorNotaFiscalSaidaId(nota.NotaFiscalSaida.NotaFiscalSaidaId).ToList();
        }
    }

    public class PdvVendaA4Tests : IClassFixture<PdvInicioFixture>
    {
        private readonly PdvInicioFixture _pdv;

        public PdvVendaA4Tests(PdvInicioFixture pdv)
        {
            _pdv = pdv;
        }

        [Fact]
        public void Venda_ComImpressaoA4GeraOCupomEmPdf()
        {
            // Sets configuration field 8 of the fixture's company to 1 before the start runs,
            // since the child process reads its settings from the database.
            CompositionRoot.Resolve<IPdvConfiguracaoService>().Alterar(new QuateTor.Domain.Entities.Configuracoes.PdvConfiguracao { PdvConfiguracaoCampoId = 8, EmpresaId = _pdv.Empresa.EmpresaId, CampoNumerico = 1 });
            // Taken one second back, so a PDF written in the same second the start began still
            // passes the >= check below.
            var inicio = DateTime.Now.AddSeconds(-1);

            Assert.Contains("DESCRICAO: Venda transmitida com sucesso!", Sonda.Iniciar("super", "999", "10").Item2);
            var pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Relatorios");
            // Looks through every subfolder of Relatorios for a file ending in .pdf, in any case,
            // that was written since the start. An older PDF from another run does not count.
            Assert.Contains(Directory.GetFiles(pasta, "*", SearchOption.AllDirectories), x => x.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) && File.GetLastWriteTime(x) >= inicio);
        }
    }

    public class PdvPagamentoTests : IClassFixture<PdvInicioFixture>
    {
        private readonly PdvInicioFixture _pdv;

        public PdvPagamentoTests(PdvInicioFixture pdv)
        {
            _pdv = pdv;
        }

        /// <summary>
        /// Shared by the payment tests. Field 7 is set from utilizarFinanceiro before each sale.
        /// Because sales pile up in this class's fixture, the newest sale by VendaId is the one
        /// checked. Single requires that sale to hold exactly one payment.
        /// </summary>
        private QuateTor.Domain.Entities.FluxosCaixa.Pagamento Vender(int utilizarFinanceiro, params string[] itens)
        {
            CompositionRoot.Resolve<IPdvConfiguracaoService>().Alterar(new QuateTor.Domain.Entities.Configuracoes.PdvConfiguracao { PdvConfiguracaoCampoId = 7, EmpresaId = _pdv.Empresa.EmpresaId, CampoNumerico = utilizarFinanceiro });
            Assert.Contains("DESCRICAO: Venda transmitida com sucesso!", Sonda.Iniciar("super", "999", itens).Item2);
            var venda = CompositionRoot.Resolve<IVendaService>().ObterTodos().OrderBy(x => x.VendaId).Last();
            Assert.Equal(EnumVendaStatus.Enviado, venda.Status);
            return CompositionRoot.Resolve<IPagamentoService>().ObterPorVenda(venda.VendaId).Single();
        }

        [Fact]
        public void Venda_PagaComCartaoDeCreditoLevaACredenciadoraQueOCadastroDeCartoesDeu()
        {
            // The shop's credit card given another acquirer in the Configurador's card register.
            Banco.Isql(Path.Combine(_pdv.Pasta, "PDV.FDB"), "insert into credenciadora_cartao values ('002', 'Rede', '', 'REDE');");
            // The Configurador's card register is built in this process over the same services, so
            // what it saves is what the child PDV reads.
            var cadastro = new QuateTor.UI.ConfiguradorPDV.FrmCartao(CompositionRoot.Resolve<ICartaoService>(), CompositionRoot.Resolve<ICredenciadoraCartaoService>());
            Telas.Responder(() =>
            {
                cadastro.Show();
                // The grid is a private field, reached through reflection by Grade.
                var cartoes = PdvSupervisorFixture.Grade(cadastro, "dgvCartoes");
                // Single picks the only row whose type is Credito and throws if there are none or
                // several. The description cell becomes current so that the next call acts on that
                // row.
                cartoes.CurrentCell = cartoes.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Single(x => x.Cells["col_tipo_cartao"].Value.ToString() == "Credito").Cells["col_descricao"];
                cadastro.SelecionaCartaoNoGrid();
                ((System.Windows.Forms.ComboBox)typeof(QuateTor.UI.ConfiguradorPDV.FrmCartao).GetField("cmbCredenciadoraCartao", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cadastro)).SelectedValue = "002";
                // Saving writes acquirer 002 onto the credit card before the form is closed and
                // the sale starts.
                cadastro.Salvar();
                cadastro.Close();
                return 0;
            });

            // Field 7 is 0 here, and "pagar:3" pays with form 3, the credit card the register just
            // changed.
            var pagamento = Vender(0, "pagar:3", "10");

            Assert.Equal(3, pagamento.FormaPagamento.FormaPagamentoId);
            Assert.Equal("002", pagamento.CredenciadoraCartao.CredenciadoraCartaoId);
        }

        [Fact]
        public void Venda_PagaComCartaoDeCreditoDoErpChegaAoErpComoCartao()
        {
            // The ERP's credit card (in instalments), brought to the PDV with its account as the Integrador converts it.
            Banco.Isql(Path.Combine(_pdv.Pasta, "FINANCEIRO.FDB"), "insert into banco (id, descricao) values (1, 'Banco do Brasil'); " +
                "insert into banco_agencias (codigo, id_banco, digito_agencia, nome) values ('1234', 1, '5', 'Centro'); " +
                "insert into banco_contas (id, id_empresa, id_banco, id_agencia, digito_conta, tipo) values ('56789', 1, 1, '1234', '0', 0); " +
                "insert into fnc_cartao (id, id_empresa, descricao, id_conta, id_historico, tipo_recebimento, nconta) values (2, 1, 'Visa Credito', '56789', 1, 1, '56789'); " +
                "insert into fnc_cartao_perc (id, id_empresa, id_cartao, qtde_parcelas, perc_taxa) values (1, 1, 2, 3, 4.5);");
            // Single requires the ERP to hold only the card inserted above. The conversion turns
            // it into the PDV's client card, together with its bank account.
            var cartao = CartaoClienteConversao.ConverterCartaoFinanceiroParaCartaoClientePDV(StartUnity.container.Resolve<ICartaoAppService>().ObterTodos().Single());
            // The converted account is moved to the PDV's company before it is stored.
            cartao.Conta.EmpresaId = _pdv.Empresa.EmpresaId;
            // The account is stored first and replaced by what Incluir returns, so the card refers
            // to the stored account when it is saved.
            cartao.Conta = CompositionRoot.Resolve<IBancoContaService>().Incluir(cartao.Conta);
            CompositionRoot.Resolve<ICartaoClienteService>().Incluir(cartao);

            // Field 7 is 1, so the sale goes through the ERP. Card id 2 below is the id the ERP
            // card was inserted with.
            var pagamento = Vender(1, "pagar:3", "10");

            Assert.Equal(2, pagamento.PagamentoCartaoCliente.CartaoCliente.CartaoClienteId);
            // The newest sale by VendaId, because other tests in this class also leave sales
            // behind.
            var noErp = PdvVendaTests.PagamentosNoErp(CompositionRoot.Resolve<IVendaService>().ObterTodos().OrderBy(x => x.VendaId).Last()).Single();
            Assert.Equal(NotaFiscalSaidaPagamentoAVistaTipo.Cartao, noErp.Tipo);
            Assert.Equal(pagamento.ValorPago, noErp.Valor);
            // The card type column is not on the repository's model, so it is read straight from
            // the ERP database by note id and payment id and compared with the Credito movement
            // type.
            using (var conexao = new FirebirdSql.Data.FirebirdClient.FbConnection("DataSource=localhost;User=SYSDBA;Password=masterkey;Database=" + Path.Combine(_pdv.Pasta, "FINANCEIRO.FDB")))
            {
                conexao.Open();
                var comando = new FirebirdSql.Data.FirebirdClient.FbCommand("select tipo_cartao from nf_saida_pg_vista where id_nf = @nota and id = @id", conexao);
                comando.Parameters.AddWithValue("@nota", noErp.NotaFiscalSaidaId);
                comando.Parameters.AddWithValue("@id", noErp.NotaFiscalSaidaPagamentoAVistaId);
                Assert.Equal((int)RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber.CartaoMovimentoTipo.Credito, Convert.ToInt32(comando.ExecuteScalar()));
            }
        }

        [Fact]
        public void Venda_PagaComChequeGuardaOCheque()
        {
            // Form 2 is the cheque. The test expects the cheque saved with number 123 and a value
            // equal to the amount paid.
            var pagamento = Vender(1, "pagar:2", "10");

            Assert.Equal(2, pagamento.FormaPagamento.FormaPagamentoId);
            Assert.Equal(123, pagamento.Cheque.Numero);
            Assert.Equal(pagamento.ValorPago, pagamento.Cheque.Valor);
        }

        [Fact]
        public void F5_OperadorExcluiAVendaComOSupervisor()
        {
            // A supervisor start comes first, so a cash box is open and the operator's start can
            // reach the sale.
            Assert.Equal(Sonda.Pronto, Sonda.Iniciar("super", "999").Item1);
            // The count is taken before the operator's run, because the sale the operator deletes
            // must not add to it.
            var vendas = CompositionRoot.Resolve<IVendaService>().ObterTodos().Count();

            // The operator registers item 10 and then deletes the sale, which needs the
            // supervisor's login screen to appear.
            var inicio = Sonda.Iniciar("caixa", "123", "10", "excluir");

            Assert.Contains("FrmSupervisorLogar", inicio.Item2);
            Assert.Equal(vendas, CompositionRoot.Resolve<IVendaService>().ObterTodos().Count());
        }
    }

    /// <summary>The PDV set to NFC-e, with the NFC-e manager stand-in running over the ERP database.</summary>
    public class PdvNfceFixture : PdvInicioFixture, IDisposable
    {
        /// <summary>
        /// The process started for the fixture's lifetime and ended in Dispose.
        /// </summary>
        private readonly System.Diagnostics.Process _gerenciador;

        public PdvNfceFixture()
        {
            // The company is switched to NFC-e before the manager process starts, and this holds
            // for every test that uses this fixture.
            CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.IEmpresaService>().DefinirTipoTransmissao(Empresa.EmpresaId, EnumTipoTransmissaoSefaz.NFce);
            // Receives the path of the ERP database as its only argument. Its output is not
            // redirected.
            _gerenciador = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\"", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GerenciadorNfce.exe"), Path.Combine(Pasta, "FINANCEIRO.FDB"))) { UseShellExecute = false });
            // Nothing is read from the process to show it is ready, so a fixed three-second wait
            // gives it time to start before any test runs.
            System.Threading.Thread.Sleep(3000);
        }

        public void Dispose()
        {
            // Kill ends the process. The sales it authorised stay in the ERP database.
            _gerenciador.Kill();
        }
    }

    public class PdvNfceTests : IClassFixture<PdvNfceFixture>
    {
        private readonly PdvNfceFixture _pdv;

        public PdvNfceTests(PdvNfceFixture pdv)
        {
            _pdv = pdv;
        }

        [Fact]
        public void Venda_NfceAutorizadaPeloGerenciadorNoErp()
        {
            // Item 10 alone is sold with the transmission set to NFC-e.
            var inicio = Sonda.Iniciar("super", "999", "10");

            Assert.Contains("DESCRICAO: Venda transmitida com sucesso!", inicio.Item2);
            var venda = CompositionRoot.Resolve<IVendaService>().ObterTodos().Single();
            // The NFC-e note is resolved from the ERP side through StartUnity, by sale and PDV id.
            var nota = StartUnity.container.Resolve<INotaFiscalSaidaNfceAppService>().ObterPorVendaIdEPdvId(venda.VendaId, venda.PdvId);
            // The key is 25 + 9 + 10 = 44 digits, and its middle nine digits must read 000000001,
            // matching the note number 1 asserted below.
            Assert.Matches("^[0-9]{25}000000001[0-9]{10}$", nota.ChaveNfce);
            Assert.Equal(NotaFiscalSaidaNfceStatusSefazModel.Autorizado, nota.StatusSefaz);
            Assert.Equal(1, nota.NotaFiscalSaida.Numero);
        }
    }

    /// <summary>
    /// Uses the plain PdvFixture, because only the expiry warning screen is built.
    /// </summary>
    public class RegistroExpirandoTests : IClassFixture<PdvFixture>
    {
        private readonly PdvFixture _pdv;

        public RegistroExpirandoTests(PdvFixture pdv)
        {
            _pdv = pdv;
        }

        [Fact]
        public void RegistroExpirando_AvisaUmaVezPorDiaNosUltimosDiasEPedeRegistroDepoisDeExpirar()
        {
            var confirmacoes = CompositionRoot.Resolve<IRegistroConfirmacaoService>();
            // Each call builds a new warning screen whose expiry lies the given number of days
            // from today.
            Func<int, FrmMensagemExpirando> tela = dias => new FrmMensagemExpirando(CompositionRoot.Resolve<IRegistroService>(), confirmacoes, _pdv.Empresa, DateTime.Today, DateTime.Today.AddDays(dias), _pdv.Operador);

            // With 30 days left nothing asks for registration and no confirmation is stored. This
            // runs first so the empty check is not spoiled by the later calls.
            Assert.False(tela(30).RegistrarManualmente());
            Assert.Empty(confirmacoes.ObterTodos());
            var aviso = tela(5);
            // The warning is shown as a screen, so it is closed as soon as it appears, otherwise
            // the call would stay waiting on it.
            aviso.Shown += (s, e) => aviso.Close();
            Assert.False(aviso.RegistrarManualmente());
            // A second screen on the same day with 5 days left must not store another
            // confirmation, and Single checks that only one exists.
            Assert.False(tela(5).RegistrarManualmente());
            Assert.Single(confirmacoes.ObterTodos());
            // An expiry one day in the past makes the screen ask for manual registration.
            Assert.True(tela(-1).RegistrarManualmente());
        }
    }

    /// <summary>The rules that stop the start.</summary>
    public class PdvInicioParadaTests : IClassFixture<PdvInicioFixture>
    {
        private readonly PdvInicioFixture _pdv;

        public PdvInicioParadaTests(PdvInicioFixture pdv)
        {
            _pdv = pdv;
        }

        /// <summary>The state that the SAT's status screen shows for the device's reply.</summary>
        private static string EstadoNaTela()
        {
            // Queries the device with the same activation code that SatFixture stores, builds the
            // status screen from the reply, and returns the second cell of the row labelled
            // "Status Operacional:".
            var tela = new FrmStatusOperacionalSat(ConsultandoStatusOperacional.Consultar(1, "123456789", "", EnumTipoChamadaDll.stdcall));
            return PdvSupervisorFixture.Grade(tela, "dgvStatus1").Rows.Cast<System.Windows.Forms.DataGridViewRow>().Single(x => (string)x.Cells[0].Value == "Status Operacional:").Cells[1].Value.ToString();
        }

        [Fact]
        public void SatBloqueado_MostraOStatusEEncerraEDesbloqueadoAparece()
        {
            // The state file's path is taken from the SAT_ESTADO variable, which SatFixture sets
            // for this process and its children.
            var estado = System.Environment.GetEnvironmentVariable("SAT_ESTADO");
            // Written before the start, so the device reports Bloqueio_Contribuinte to the child
            // process.
            File.WriteAllText(estado, "0 1");
            try
            {
                // A blocked device makes the start show the status screen and end with exit code 0
                // instead of Sonda.Pronto.
                var inicio = Sonda.Iniciar("super", "999");

                Assert.Equal(0, inicio.Item1);
                Assert.Contains("FrmStatusOperacionalSat", inicio.Item2);
                Assert.Equal("Bloqueio_Contribuinte", EstadoNaTela());
            }
            finally
            {
                // Restored in finally, so later tests find the device unblocked even when an
                // assert above fails.
                File.WriteAllText(estado, "0 0");
            }
            Assert.Equal("Desbloqueado", EstadoNaTela());
        }

        [Fact]
        public void Demonstracao_EncerraDepoisDe30DiasDaPrimeiraVenda()
        {
            // A supervisor start first leaves an open cash box and shows that the start passes
            // while no sale is old.
            Assert.Equal(Sonda.Pronto, Sonda.Iniciar("super", "999").Item1);

            var venda = Caixa.Vender(_pdv);
            // Moves the sale's emission date 31 days back, past the 30-day limit the test name
            // gives.
            Banco.Isql(Path.Combine(_pdv.Pasta, "PDV.FDB"), string.Format("update venda set data_emissao = dateadd(-31 day to current_date) where venda_id = {0};", venda.VendaId));
            var inicio = Sonda.Iniciar("super", "999");

            Assert.Equal(0, inicio.Item1);
            Assert.Contains("Registro Desmostração!", inicio.Item2);
        }
    }
}
