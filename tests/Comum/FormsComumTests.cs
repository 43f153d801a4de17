/*
 * Exercises three shared forms against real databases: the database settings screen, the login
 * screen and the CF-e synchronisation screen that resends a failed sale to the ERP.
 * PdvComErpFixture extends SatFixture by creating an ERP database, pointing the static Firebird
 * settings at it, and then registering the mappings and starting the Unity container. The sync
 * test records a pending CF-e with an error entry and calls the form's private resend handler by
 * reflection. It then polls with Esperar until the retry queue is empty, the ERP holds the note
 * and the record's status reads as synchronised.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.Interfaces.Services.Sats;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Tests.Dados.Pdv;
using QuateTor.Tests.Infra;
using QuateTor.Tests.Sat;
using QuateTor.UI.Comum.Classes;
using QuateTor.UI.Comum.Views;
using RalsaLia.Common.ValueObjects;
using RalsaLia.Financeiro.Applications.AutoMapper;
using RalsaLia.Financeiro.Applications.Interfaces.NotasFiscais.Saidas;
using Unity;
using Xunit;

namespace QuateTor.Tests.Comum
{
    /// <summary>The PDV with its SAT, and the ERP database the CF-e are synchronised to, as the PDV joins them.</summary>
    public class PdvComErpFixture : SatFixture
    {

        public PdvComErpFixture()
        {
            // Created in the SAT fixture's own folder, beside the PDV databases.
            var erp = Banco.Criar(Pasta, "financeiro");
            // The ERP location is set before the mappings and the container start on the next
            // lines.
            BancoDadosFirebirdStatic.DefinirBancoDadosFirebird(new BancoDadosFirebird { DataBase = erp, UserID = "SYSDBA", Password = "masterkey" });
            Mapeamento.Registrar();
            StartUnity.Start();
        }
    }

    public class FormsComumTests : IClassFixture<PdvComErpFixture>
    {
        private readonly PdvComErpFixture _pdv;

        public FormsComumTests(PdvComErpFixture pdv)
        {
            _pdv = pdv;
        }

        [Fact]
        public void FrmBD_SalvaOBancoQueOsContextosPassamAAbrir()
        {
            var pasta = Banco.NovaPasta();
            Banco.Criar(pasta, "email");
            // Built with no database type; the type is then chosen through the combo as a user
            // would.
            var tela = new FrmBD(EnumTipoBD.Null);
            tela.cmbTipoBD.SelectedItem = EnumTipoBD.Email;
            tela.txtDataBase.Text = Path.Combine(pasta, "EMAIL.FDB");

            tela.Salvar();

            // After Salvar the new path is what BancoDados returns, and the email service can
            // query the new, empty database, where id 1 does not exist.
            Assert.Equal(Path.Combine(pasta, "EMAIL.FDB"), BancoDados.ObterPorTipoBd(EnumTipoBD.Email).DataBase);
            Assert.Null(CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.Emails.IEmailControleEnvioService>().ObterPorId(1));
            Assert.True(FrmBD.ExisteArquivoBD());
        }

        [Fact]
        public void FrmLogin_EntraComASenhaCertaELembraOLogin()
        {
            var tela = new FrmLogin();

            // A wrong password returns false, leaves no operator logged in and shows the error
            // text on the form.
            Assert.False(tela.Logar("caixa", "errada"));
            Assert.Null(tela.ObterOperadorLogado());
            Assert.Equal("Login ou senha inválidos!", tela.lblMensagem.Text);

            Assert.True(tela.Logar("caixa", "123"));
            Assert.Equal("Caixa Um", tela.ObterOperadorLogado().Nome);
            // A fresh login form already shows the last successful login.
            Assert.Equal("caixa", new FrmLogin().txtLogin.Text);
        }

        [Fact]
        public void FrmCfeSincronismo_ListaEReenviaAoErpUmCfeCujoSincronismoFalhouNaVenda()
        {
            // Emitting the sale supplies the session number and CF-e number that the sync record
            // needs.
            var venda = Caixa.Vender(_pdv);
            var dados = _pdv.Emitir(venda);
            var tela = new FrmCfeSincronismoFinanceiro();
            // As the sale screen records it: pending, and only the history when its sync fails.
            var sincronismo = tela.IncluirCfeSincronismoFinanceiro(venda.VendaId, int.Parse(dados.NumeroSessao), dados.ChaveConsulta.NumeroCFe, EnumCfeSincronismoStatus.Pendente);
            tela.IncluirCfeHistoricoErroSincronismoFinanceiro(sincronismo.CfeSincronismoFinanceiroId, "Banco de dados do financeiro inacessível.");
            var erp = StartUnity.container.Resolve<INotaFiscalSaidaCfeAppService>();
            // Before the resend the ERP has no note for this sale.
            Assert.Null(erp.ObterPorVendaIdEPdvId(venda.VendaId, venda.PdvId));

            tela.PreencherGridNaoSincronizadas();
            // The grid is private, so it is read by reflection after PreencherGridNaoSincronizadas
            // has filled it.
            var grade = (System.Windows.Forms.DataGridView)typeof(FrmCfeSincronismoFinanceiro).GetField("dgvNaoSincronizadas", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tela);
            // The handler receives no record id, so the row whose col_id is the new record's id is
            // made the current cell first.
            grade.CurrentCell = grade.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Single(r => r.Cells["col_id"].Value.ToString() == sincronismo.CfeSincronismoFinanceiroId.ToString()).Cells["col_id"];
            // Invoked with a null sender, as the handler is private and no menu click is
            // simulated.
            typeof(FrmCfeSincronismoFinanceiro).GetMethod("TsmTentarReeinviar_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tela, new object[] { null, EventArgs.Empty });

            // The ERP is read once the background sync has taken the record out of the queue, so the
            // test's reads do not run beside the sync's writes.
            var sincronismos = CompositionRoot.Resolve<ICfeSincronismoFinanceiroService>();
            // Returns null while any record waits for resending; the boxed true is only a non-null
            // marker that ends the wait.
            Esperar(() => sincronismos.ObterTodosPorStatusSincronizarNovamente().Any() ? null : (object)true);
            var nota = Esperar(() => erp.ObterPorVendaIdEPdvId(venda.VendaId, venda.PdvId));
            Assert.Equal(dados.ChaveConsulta.Chave, nota.ChaveCfe);
            // The status is boxed because Esperar needs a reference type; null means the status
            // has not yet changed.
            Assert.Equal(EnumCfeSincronismoStatus.SincronizadoComSucesso, Esperar(() => tela.ObterSincronismoPorVendaId(venda.VendaId).SinconismoStatus == EnumCfeSincronismoStatus.SincronizadoComSucesso ? (object)EnumCfeSincronismoStatus.SincronizadoComSucesso : null));
        }

        /// <summary>
        /// Calls obter up to 300 times, 100 ms apart, which is about 30 seconds plus the time the
        /// calls themselves take. DoEvents runs the pending window messages before each try, so
        /// work queued to the form's thread can proceed. On timeout it returns null, and the
        /// caller's next assertion or member access then fails.
        /// </summary>
        private static T Esperar<T>(Func<T> obter) where T : class
        {
            for (var i = 0; i < 300; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                var valor = obter();
                if (valor != null)
                    return valor;
                Thread.Sleep(100);
            }
            return null;
        }
    }
}
