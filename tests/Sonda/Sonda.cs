using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.UI.Comum.Classes;
using QuateTor.UI.Comum.Views;
using QuateTor.UI.PDV;
using QuateTor.UI.PDV.FluxosCaixa;
using RalsaLia.Financeiro.Applications.AutoMapper;

namespace QuateTor.Tests.Infra
{
    /// <summary>
    /// The PDV's start in a process of its own, for the rules that end the process
    /// (Environment.Exit): wired as Program.Main wires it, over the databases of the
    /// ConexaoBancoDados.xml beside it, it logs in with the login and password given and answers
    /// every window (a cash opening gets 100), printing each window, message and description the
    /// screen shows, and ends with code 42 once the sale screen waits for items.
    /// </summary>
    public static class Programa
    {
        /// <summary>A key pressed where the screen's handler of that name listens.</summary>
        private static void Tecla(Form tela, string manipulador, Keys tecla)
        {
            tela.GetType().GetMethod(manipulador, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tela, new object[] { null, new KeyEventArgs(tecla) });
        }

        [STAThread]
        public static int Main(string[] args)
        {
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            StartUnity.Start();
            AutoMapperConfig.RegisterMappings();
            CompositionRoot.Wire(new NinjectModulo());
            return Telas.Responder(() =>
            {
                var tela = CompositionRoot.Resolve<FrmFrenteCaixa01>();
                var descricao = "";
                var pronto = false;
                // The start ends by filling the footer with the operator; the sale can begin once the cash is open.
                Console.WriteLine("DESCRICAO: " + (descricao = tela.lblDescricao1.Text));
                for (var i = 0; i < 300 && !tela.lblOperadorLogado.Text.StartsWith("Ope:"); i++)
                {
                    if (tela.lblDescricao1.Text != descricao)
                        Console.WriteLine("DESCRICAO: " + (descricao = tela.lblDescricao1.Text));
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                pronto = tela.lblOperadorLogado.Text.StartsWith("Ope:") && CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.Pdvs.IFluxoCaixaService>().ExisteCaixaAberto();
                if (!pronto)
                    return 1;
                // With item codes given (or cancelar:N for F6 on item N, excluir for F5 on the sale, pedido for F8 importing the ERP's first order,
                // menu:K for key K on the supervisor menu (F9), pagar:N for
                // payment method N instead of cash), sells them as the operator types them and waits for the transmission.
                if (args.Length > 2)
                    tela.DispararEventoEnterCliente();
                for (var i = 2; i < args.Length; i++)
                {
                    if (args[i].StartsWith("pagar:"))
                    {
                        forma = int.Parse(args[i].Substring(6));
                        continue;
                    }
                    if (args[i].StartsWith("menu:"))
                    {
                        menu = args[i][5];
                        Tecla(tela, "FrmFrenteCaixa01_KeyDown", Keys.F9);
                        continue;
                    }
                    if (args[i] == "pedido")
                    {
                        Tecla(tela, "FrmFrenteCaixa01_KeyDown", Keys.F8);
                        Console.WriteLine("DESCRICAO: " + tela.lblDescricao1.Text);
                        continue;
                    }
                    if (args[i] == "excluir")
                    {
                        Tecla(tela, "FrmFrenteCaixa01_KeyDown", Keys.F5);
                        args[i] = "";
                    }
                    if (args[i].StartsWith("cancelar:"))
                    {
                        tela.FuncaoCancelarItem();
                        args[i] = args[i].Substring(9);
                    }
                    tela.txtProduto.Text = args[i];
                    Tecla(tela, "txtProduto_KeyDown", Keys.Enter);
                    Console.WriteLine("DESCRICAO: " + tela.lblDescricao1.Text);
                }
                var itens = (DataGridView)typeof(FrmFrenteCaixaGenerico).GetField("dgvItens", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tela);
                var vendeu = itens.Rows.Count > 0;
                if (vendeu)
                {
                    Tecla(tela, "txtProduto_KeyDown", Keys.F2);
                    for (var i = 0; i < 300 && !descricao.StartsWith("Venda transmitida"); i++)
                    {
                        if (tela.lblDescricao1.Text != descricao)
                            Console.WriteLine("DESCRICAO: " + (descricao = tela.lblDescricao1.Text));
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                }
                // The CF-e goes on to the ERP in the background; the start waits for it as the program would run on.
                var sincronismos = CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.Sats.ICfeSincronismoFinanceiroService>();
                for (var i = 0; i < 100 && vendeu && (!sincronismos.ObterTodos().Any() || sincronismos.ObterTodosPorStatusAguardando().Any()); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                return 42;
            }, tela =>
            {
                if (!(tela is FrmFrenteCaixa01) && tela != pago)
                    Console.WriteLine(tela.GetType().Name);
                if (tela is FrmLogin login)
                {
                    login.Logar(args[0], args[1]);
                    login.Close();
                }
                else if (tela is FrmFluxoCaixaSuprimento suprimento)
                {
                    suprimento.txtValor.Text = "10";
                    if (suprimento.Incluir())
                        suprimento.Close();
                }
                else if (tela is FrmFluxoCaixaAbertura abertura)
                {
                    abertura.txtValor.Text = "100";
                    if (abertura.Incluir())
                        abertura.Close();
                }
                else if (tela is FrmSupervisorLogar supervisor)
                {
                    supervisor.Logar("super", "999");
                    supervisor.Close();
                }
                else if (tela is FrmPagamentoCheque cheque)
                {
                    cheque.dgvCheques.Rows[0].SetValues("123", "001", "1234", "56789", cheque.dgvCheques.Rows[0].Cells[4].Value, DateTime.Today.ToString("dd/MM/yyyy"), "Cliente Cheque");
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cheque, new object[] { new KeyEventArgs(Keys.F2) });
                }
                else if (tela is FrmSupervisorMenu supervisorMenu && supervisorMenu.Tag == null)
                {
                    // The menu's key is pressed, then the menu is left.
                    supervisorMenu.Tag = true;
                    supervisorMenu.BeginInvoke(new Action(() =>
                    {
                        typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(supervisorMenu, new object[] { new KeyEventArgs((Keys)menu) });
                        supervisorMenu.Close();
                    }));
                }
                else if (tela is FrmPedidoClienteImportacao pedidos && pedidos.Tag == null)
                {
                    // The first order listed is checked and imported with F2.
                    pedidos.Tag = true;
                    pedidos.BeginInvoke(new Action(() =>
                    {
                        var grade = (DataGridView)typeof(FrmPedidoClienteImportacao).GetField("dgvPedidosCliente", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pedidos);
                        grade.Rows[0].Cells["col_importar"].Value = true;
                        Tecla(pedidos, "FrmPedidoClienteImportacao_KeyDown", Keys.F2);
                        Console.WriteLine("DESCRICAO: " + pedidos.lblDescricao1.Text);
                    }));
                }
                else if (tela is FrmPagamento pagamento && pagamento != pago)
                {
                    // Answered after the tick, so that a payment-method window it opens is answered in turn.
                    pago = pagamento;
                    pagamento.BeginInvoke(new Action(() => Pagar(pagamento)));
                }
                else if (!(tela is FrmFrenteCaixa01) && !(tela is FrmPagamento) && !(tela is FrmPedidoClienteImportacao) && !(tela is FrmSupervisorMenu))
                    tela.Close();
            });
        }

        private static int forma = 1;
        private static char menu;
        private static FrmPagamento pago;

        private static void Pagar(FrmPagamento pagamento)
        {
            var campo = (SelbeMexComponentes.SisTextBoxNumeric)typeof(FrmPagamento).GetField("txtFormaPagamentoId", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pagamento);
            campo.Value = forma;
            Tecla(pagamento, "txtFormaPagamentoId_KeyDown", Keys.Enter);
            Tecla(pagamento, "txtValorPago_KeyDown", Keys.Enter);
            Tecla(pagamento, "FrmPagamento_KeyDown", Keys.Enter);
        }

    }
}
