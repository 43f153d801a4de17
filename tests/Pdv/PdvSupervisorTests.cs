/*
 * Tests the supervisor menu's screens in process, sharing the static state of
 * FrmFrenteCaixaGenerico that the fixture fills as the start would. PdvSupervisorFixture opens the
 * cash box, registers the thermal printer and provides helpers: Grade reaches private grids,
 * Impresso reads the printed file, Cancelar runs a cancellation and waits for the SAT's reply, and
 * Aguardar pumps Windows messages while polling. PdvSatRemotoFixture sets the remote SAT in the
 * database and in the statics, and starts the SAT service before its test sends a sale through
 * Sonda and cancels it on screen. The fields set here are static, so they stay in force for later
 * fixtures in the same process.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Configuracoes;
using QuateTor.Domain.Entities.Impressoras;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.Interfaces.Services.Sats;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Infra.Impressao.ValueObjects;
using QuateTor.Tests.Dados.Pdv;
using QuateTor.UI.PDV;
using QuateTor.UI.PDV.FluxosCaixa;
using Unity;
using Xunit;

namespace QuateTor.Tests.Pdv
{
    /// <summary>The sale screen's state that the supervisor menu's screens read, as the PDV's start leaves it: SAT local, ERP in use, thermal printer.</summary>
    public class PdvSupervisorFixture : PdvInicioFixture
    {
        /// <summary>
        /// The steps copy what the start leaves behind, because the supervisor screens read these
        /// statics rather than the database.
        /// </summary>
        public PdvSupervisorFixture()
        {
            CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.Impressoras.IImpressoraPdvService>().Incluir(new Impressora { NomeFabricante = "Tanca", NomeImpressora = "TERMICA", Comunicacao = EnumInterfaceDeComunicacao.USB, Ativo = true });
            // The constructor is called only for its effect, and ObterImpressora then returns the
            // printer it set up.
            new ImpressoraConfiguracao(CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.Impressoras.IImpressoraPdvService>().ObterImpressora());
            FrmFrenteCaixaGenerico.impressoraConfigurada = ImpressoraConfiguracao.ObterImpressora();
            FrmFrenteCaixaGenerico.pdv = Pdv;
            FrmFrenteCaixaGenerico.EmpresaLogada = CompositionRoot.Resolve<IEmpresaService>().ObterPorId(Empresa.EmpresaId);
            FrmFrenteCaixaGenerico.operadorLogado = Operador;
            // Each configuration is given with only its numeric value, which is what the screens
            // compare. A value of 1 here is the local SAT, which PdvSatRemotoFixture replaces with
            // 2.
            FrmFrenteCaixaGenerico.ConfigTipoTrasmissaoSat = new PdvConfiguracao { CampoNumerico = 1 };
            FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro = new PdvConfiguracao { CampoNumerico = 1 };
            FrmFrenteCaixaGenerico.ConfigSincronizarFinanceiro = new PdvConfiguracao { CampoNumerico = 1 };
            FrmFrenteCaixaGenerico.ConfigEhUtilizadoPorTerceiros = new PdvConfiguracao { CampoNumerico = 0 };
            FrmFrenteCaixaGenerico.ConfigImprimeCancelamentoVendaA4 = new PdvConfiguracao { CampoNumerico = 0 };
            FrmFrenteCaixaGenerico.versaoLayout = "0.07";
            // Opens the cash box with 100, so the sangria, supplement and closing screens have a
            // box to work on.
            Caixa.Abrir(this, 100);
        }

        public string Impresso()
        {
            // Read as code page 1252, so accented letters in the printout decode as they were
            // written.
            return File.ReadAllText(Path.Combine(Pasta, "TERMICA.prn"), Encoding.GetEncoding(1252));
        }

        public static DataGridView Grade(Form tela, string nome)
        {
            // A misspelled field name makes GetField return null, and GetValue then throws a
            // NullReferenceException.
            return (DataGridView)tela.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tela);
        }

        /// <summary>Cancels the screen's current sale and waits for the SAT's answer, shown once the cancellation's ERP sync has ended.</summary>
        public static void Cancelar(FrmCancelarVenda tela)
        {
            var respondido = false;
            // With |=, the flag stays true once the label has shown the success text, even if the
            // label changes again later.
            tela.lblDescricao1.TextChanged += (s, e) => respondido |= tela.lblDescricao1.Text.StartsWith("Cupom cancelado com sucesso");
            QuateTor.Tests.Infra.Telas.Responder(() =>
            {
                tela.CancelarVenda();
                // Waits inside the Responder call, so the cancellation's handlers run while the
                // test waits.
                Aguardar(() => respondido);
                return 0;
            });
        }

        public static void Aguardar(Func<bool> condicao)
        {
            // At most 200 rounds of 100 ms, about 20 seconds. DoEvents lets the screen's handlers
            // run. A condition that never comes true simply ends the loop, and the caller's
            // asserts then fail.
            for (var i = 0; i < 200 && !condicao(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
        }
    }

    public class PdvSupervisorTests : IClassFixture<PdvSupervisorFixture>
    {
        private readonly PdvSupervisorFixture _pdv;

        public PdvSupervisorTests(PdvSupervisorFixture pdv)
        {
            _pdv = pdv;
        }

        [Fact]
        public void CancelarVenda_AUltimaVendaCanceladaPeloSat()
        {
            var vendas = CompositionRoot.Resolve<IVendaService>();
            // The sale is emitted through the SAT and marked as sent, because the cancel screen
            // acts on a sale that already has its CFe.
            var venda = Caixa.Vender(_pdv);
            _pdv.Emitir(venda);
            vendas.DefinirStatusEnviado(venda.VendaId);
            var tela = new FrmCancelarVenda(_pdv.Operador);
            tela.Show();
            // The count of messages taken before cancelling, so the test can show that a
            // successful cancellation adds none.
            var mensagens = QuateTor.Tests.Infra.Telas.Mensagens.Count;

            PdvSupervisorFixture.Cancelar(tela);

            Assert.Equal(EnumVendaStatus.Cancelado, vendas.ObterPorId(venda.VendaId).Status);
            Assert.Single(CompositionRoot.Resolve<ICfeCancelamentoService>().ObterTodos());
            // Every payment of the sale must be cancelled, not only the sale and its CFe.
            Assert.All(CompositionRoot.Resolve<IPagamentoService>().ObterPorVenda(venda.VendaId), x => Assert.Equal(EnumPagamentoStatus.Cancelado, x.Status));
            Assert.Equal(mensagens, QuateTor.Tests.Infra.Telas.Mensagens.Count);
            Assert.Contains("SAT CANCELAMENTO", _pdv.Impresso());
            tela.Close();
        }

        [Fact]
        public void Sangria_AcimaDoCaixaRecusadaEDentroDeleGravadaEImpressa()
        {
            var tela = new FrmFluxoCaixaSangria(_pdv.Operador);
            // The first row is taken as the cash row. Its cell 3 holds the amount in the box, and
            // cell 2 the amount to withdraw.
            var dinheiro = PdvSupervisorFixture.Grade(tela, "dgvPagamentos").Rows[0];
            var emCaixa = decimal.Parse(dinheiro.Cells[3].Value.ToString());

            // One more than the box holds is refused, and the screen must show a message
            // explaining why.
            dinheiro.Cells[2].Value = (emCaixa + 1).ToString("N");
            Assert.False(tela.Incluir());
            Assert.NotEqual("", tela.lblDescricao1.Text);
            dinheiro.Cells[2].Value = "30,00";
            // A withdrawal of 30, within the box, is saved as the only sangria and printed.
            Assert.True(tela.Incluir());

            Assert.Equal(30m, CompositionRoot.Resolve<IFluxoCaixaService>().ObterPorTipoFluxoCaixa(EnumTipoFluxoCaixa.Sangria).Single().Valor);
            Assert.Contains("SANGRIA CAIXA", _pdv.Impresso());
        }

        [Fact]
        public void Suprimento_PeloMenuDoSupervisorGravadoEImpresso()
        {
            // The supervisor reaches the supplement screen through menu option 3 of the child
            // process. The value it saves must be 10.
            var inicio = QuateTor.Tests.Infra.Sonda.Iniciar("super", "999", "menu:3");

            Assert.Contains("FrmFluxoCaixaSuprimento", inicio.Item2);
            Assert.Equal(10m, CompositionRoot.Resolve<IFluxoCaixaService>().ObterPorTipoFluxoCaixa(EnumTipoFluxoCaixa.Suprimento).Single().Valor);
            Assert.Contains("SUPRIMENTO", _pdv.Impresso());
        }
    }

    public class PdvFechamentoTests : IClassFixture<PdvSupervisorFixture>
    {
        private readonly PdvSupervisorFixture _pdv;

        public PdvFechamentoTests(PdvSupervisorFixture pdv)
        {
            _pdv = pdv;
        }

        [Fact]
        public void Fechamento_FechaOCaixaEImprimeORelatorio()
        {
            // A sale is made before closing, so the closing has movements to collect. None may be
            // left outside it afterwards.
            Caixa.Vender(_pdv);
            var tela = new FrmFluxoCaixaFechamento(_pdv.Operador);

            tela.Incluir();

            var caixa = CompositionRoot.Resolve<IFluxoCaixaService>();
            Assert.Empty(caixa.ObterFluxoCaixaNaoUtilizadoNoFechamento());
            Assert.Single(caixa.ObterPorTipoFluxoCaixa(EnumTipoFluxoCaixa.Fechamento));
            Assert.Contains("FECHAMENTO:", _pdv.Impresso());
        }
    }

    public class PdvPedidoTests : IClassFixture<PdvInicioFixture>
    {
        private readonly PdvInicioFixture _pdv;

        public PdvPedidoTests(PdvInicioFixture pdv)
        {
            _pdv = pdv;
        }

        [Fact]
        public void F8_PedidoDoErpImportadoNaVendaEFaturadoNoErp()
        {
            // The order's customer, as the Integrador brings it to the PDV, and its clerk, the supervisor.
            QuateTor.Tests.Infra.Banco.Isql(Path.Combine(_pdv.Pasta, "PDV.FDB"), "insert into cliente (cliente_id, codigo, cpf, razao_social, data_cadastro, ativo) values (5, '5', '52998224725', 'Joao da Silva', current_date, 1);");
            // Every order in the ERP is assigned to the supervisor's operator id, looked up by
            // logging in.
            QuateTor.Tests.Infra.Banco.Isql(Path.Combine(_pdv.Pasta, "FINANCEIRO.FDB"), "update fnc_pedido_cliente set id_funcionario = " + CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.IOperadorService>().Logar("super", "999").OperadorId + ";");

            // "pedido" makes the child process import the ERP order into the sale.
            var inicio = QuateTor.Tests.Infra.Sonda.Iniciar("super", "999", "pedido");

            Assert.Contains("DESCRICAO: Venda transmitida com sucesso!", inicio.Item2);
            var vendas = CompositionRoot.Resolve<IVendaService>();
            // The sale is loaded again by id, because ObterTodos does not return its items.
            var venda = vendas.ObterPorId(vendas.ObterTodos().Single().VendaId);
            Assert.Equal(51.80m, venda.Itens.Sum(x => x.ValorItem));
            // Order 100 of company 1 must be closed in the ERP once the sale is sent.
            var pedido = QuateTor.UI.Comum.Classes.StartUnity.container.Resolve<RalsaLia.Financeiro.Applications.Interfaces.PedidosCliente.IPedidoClienteAppService>().ObterPorIdEEmpresaId(100, 1);
            Assert.Equal(RalsaLia.Financeiro.Applications.Models.PedidosCliente.PedidoClienteStatusModel.Fechado, pedido.Status);
            // The order's 2 bags of rice are billed as 2, not as their 51,80.
            using (var conexao = new FirebirdSql.Data.FirebirdClient.FbConnection("DataSource=localhost;User=SYSDBA;Password=masterkey;Database=" + Path.Combine(_pdv.Pasta, "FINANCEIRO.FDB")))
            {
                conexao.Open();
                // The billed quantity of the order's item must be 2.
                Assert.Equal(2m, Convert.ToDecimal(new FirebirdSql.Data.FirebirdClient.FbCommand("select qtde_faturada from fnc_pedido_cliente_itens where id_pedido = 100", conexao).ExecuteScalar()));
            }
        }
    }

    /// <summary>The PDV set to the remote SAT (field 1 = 2), with the SAT web service stand-in running over the same databases.</summary>
    public class PdvSatRemotoFixture : PdvSupervisorFixture, IDisposable
    {
        /// <summary>
        /// The SAT service process, started in the constructor and killed in Dispose.
        /// </summary>
        private readonly System.Diagnostics.Process _servico;

        public PdvSatRemotoFixture()
        {
            // The database setting is for the child processes that Sonda starts. The static below
            // is for the cancel screen run in this process.
            CompositionRoot.Resolve<IPdvConfiguracaoService>().Alterar(new PdvConfiguracao { PdvConfiguracaoCampoId = 1, EmpresaId = Empresa.EmpresaId, CampoNumerico = 2 });
            FrmFrenteCaixaGenerico.ConfigTipoTrasmissaoSat = new PdvConfiguracao { CampoNumerico = 2 };
            // The service address beside Sonda.exe, as the Configurador's settings screen saves it beside the PDV.
            QuateTor.UI.Comum.Classes.DefinirCaminhoArquivoXmlServico.DefinirCaminhoArquivo(AppDomain.CurrentDomain.BaseDirectory);
            // Stores the service configuration in the XML file whose folder was set just before,
            // so that call must come first.
            QuateTor.UI.Comum.Classes.DefinirCaminhoArquivoXmlServico.Alterar(new QuateTor.UI.Comum.Classes.ConfiguracaoZenrorenFinanceiroServico { ServicoEndereco = "http://localhost:8080", ServicoPorta = "", Ativo = true });
            // The binding and address of PDV.exe.config, given directly: Mono reads the client
            // section once per process, and the Configurador's tests read it first.
            FrmFrenteCaixaGenerico.satServService = new QuateTor.UI.PDV.SatServService.SatServServiceClient(new System.ServiceModel.BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, new System.ServiceModel.EndpointAddress("http://localhost:8080/sat/satservservice.svc"));
            // In pt-BR, as ./run.sh pdv starts it.
            var servico = new System.Diagnostics.ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SatServico.exe") + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            // Both LANG and LC_ALL are set, so the service's culture does not depend on the
            // environment the tests run in.
            servico.EnvironmentVariables["LANG"] = servico.EnvironmentVariables["LC_ALL"] = "pt_BR.UTF-8";
            _servico = System.Diagnostics.Process.Start(servico);
            // Blocks until the service writes its first line, so no test starts before the service
            // has printed it.
            _servico.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            _servico.Kill();
        }
    }

    public class PdvSatRemotoTests : IClassFixture<PdvSatRemotoFixture>
    {
        private readonly PdvSatRemotoFixture _pdv;

        public PdvSatRemotoTests(PdvSatRemotoFixture pdv)
        {
            _pdv = pdv;
        }

        [Fact]
        public void SatRemoto_VendaEmitidaECanceladaPeloServicoSat()
        {
            var vendas = CompositionRoot.Resolve<IVendaService>();

            // The sale goes out through the child process, and the cancellation below goes through
            // this process's service client. Both reach the same service.
            Assert.Contains("DESCRICAO: Venda transmitida com sucesso!", QuateTor.Tests.Infra.Sonda.Iniciar("super", "999", "10").Item2);
            var venda = vendas.ObterTodos().Single();
            Assert.Matches("^[0-9]{44}$", CompositionRoot.Resolve<ICfeService>().ObterPorVendaId(venda.VendaId, venda.PdvId).Chave);

            var tela = new FrmCancelarVenda(_pdv.Operador);
            tela.Show();
            PdvSupervisorFixture.Cancelar(tela);
            Assert.Equal(EnumVendaStatus.Cancelado, vendas.ObterPorId(venda.VendaId).Status);
            Assert.Single(CompositionRoot.Resolve<ICfeCancelamentoService>().ObterTodos());
            tela.Close();
        }
    }
}
