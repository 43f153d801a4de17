using System;
using System.Collections.Generic;
using System.Diagnostics;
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
    /// screen shows, and ends with code 42 once the sale screen waits for items. The sale is typed
    /// into the running windows as a keyboard types it: the keys go through the X server
    /// (xdotool) to the window that has the focus, so a key that doesn't reach its handler fails
    /// the sale.
    /// </summary>
    public static class Programa
    {
        /// <summary>
        /// An xdotool command (key, type) with the pointer over this process's top window: without
        /// a window manager the X server sends the keys where the pointer is.
        /// </summary>
        private static void Teclar(string comando, string teclas)
        {
            var janela = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
            var argumentos = string.Format("mousemove {0} {1} {2} \"{3}\"", janela == null ? 640 : janela.Left + janela.Width / 2, janela == null ? 512 : janela.Top + janela.Height / 2, comando, teclas);
            using (var xdotool = Process.Start(new ProcessStartInfo("xdotool", argumentos) { UseShellExecute = false }))
                xdotool.WaitForExit();
        }

        /// <summary>Runs the screens until the condition holds, for at most the tenths of a second given.</summary>
        private static void Esperar(Func<bool> condicao, int decimos = 100)
        {
            for (var i = 0; i < decimos && !condicao(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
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
                // menu:K for key K on the supervisor menu (F9), pagar:N for payment method N instead of cash, pagar:N=V
                // for V paid in it instead of what is left), sells them as the operator types them and waits for the transmission.
                var itens = (DataGridView)typeof(FrmFrenteCaixaGenerico).GetField("dgvItens", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tela);
                Func<string> estado = () => tela.lblDescricao1.Text + itens.Rows.Count;
                // Enter passes the customer (and seller) fields until the product field takes the codes.
                for (var i = 0; i < 3 && args.Length > 2 && !tela.txtProduto.Focused; i++)
                {
                    Teclar("key", "Return");
                    Esperar(() => tela.txtProduto.Focused, 20);
                }
                for (var i = 2; i < args.Length; i++)
                {
                    var antes = estado();
                    if (args[i].StartsWith("pagar:"))
                    {
                        var pagar = args[i].Substring(6).Split('=');
                        forma = pagar[0];
                        valorPago = pagar.Length > 1 ? pagar[1] : null;
                        continue;
                    }
                    if (args[i].StartsWith("menu:") || args[i] == "pedido")
                    {
                        menu = args[i] == "pedido" ? null : args[i].Substring(5);
                        Teclar("key", args[i] == "pedido" ? "F8" : "F9");
                        Esperar(() => vistas.Any(x => x is FrmSupervisorMenu || x is FrmPedidoClienteImportacao) && !Application.OpenForms.Cast<Form>().Any(x => x is FrmSupervisorMenu || x is FrmPedidoClienteImportacao));
                        Console.WriteLine("DESCRICAO: " + tela.lblDescricao1.Text);
                        continue;
                    }
                    if (args[i] == "excluir" || args[i].StartsWith("cancelar:"))
                    {
                        Teclar("key", args[i] == "excluir" ? "F5" : "F6");
                        Esperar(() => estado() != antes, 50);
                        args[i] = args[i] == "excluir" ? "" : args[i].Substring(9);
                        antes = estado();
                    }
                    if (args[i] != "")
                        Teclar("type", args[i]);
                    Teclar("key", "Return");
                    Esperar(() => estado() != antes, 50);
                    Console.WriteLine("DESCRICAO: " + tela.lblDescricao1.Text);
                }
                var vendeu = itens.Rows.Count > 0;
                var sincronismos = CompositionRoot.Resolve<QuateTor.Domain.Interfaces.Services.Sats.ICfeSincronismoFinanceiroService>();
                var sincronizadas = sincronismos.ObterTodos().Count();
                if (vendeu)
                {
                    Teclar("key", "F2");
                    for (var i = 0; i < 300 && !descricao.StartsWith("Venda transmitida"); i++)
                    {
                        if (tela.lblDescricao1.Text != descricao)
                            Console.WriteLine("DESCRICAO: " + (descricao = tela.lblDescricao1.Text));
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                }
                // The CF-e goes on to the ERP in the background; the start waits for it as the program would run on.
                if (vendeu)
                    Esperar(() => sincronismos.ObterTodos().Count() != sincronizadas && !(FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro.CampoNumerico == 1 && sincronismos.ObterTodosPorStatusErro().Any()));
                return 42;
            }, tela =>
            {
                if (vistas.Add(tela) && !(tela is FrmFrenteCaixa01))
                {
                    Console.WriteLine(tela.GetType().Name);
                    aberta |= !(tela is FrmSupervisorMenu) && Application.OpenForms.OfType<FrmSupervisorMenu>().Any();
                }
                var topo = Application.OpenForms.Cast<Form>().Last(x => x.Visible) == tela;
                if (tela is FrmLogin login)
                {
                    login.Logar(args[0], args[1]);
                    login.Close();
                }
                else if (tela is FrmFluxoCaixaSuprimento || tela is FrmTroco || tela is FrmPagamentoCartaoClienteParcelas)
                {
                    // A supply of 10, the change seen, the first credit card listed.
                    if (tela.Tag == null)
                    {
                        if (tela is FrmFluxoCaixaSuprimento)
                            Teclar("type", "10");
                        Teclar("key", "Return");
                    }
                    tela.Tag = true;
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
                else if (tela is FrmPagamentoCheque)
                {
                    // The cheque's number, bank, agency and account, its value and date as given, its holder, then F2.
                    if (tela.Tag == null)
                    {
                        foreach (var campo in new[] { "123", "001", "1234", "56789", "", "" })
                        {
                            if (campo != "")
                                Teclar("type", campo);
                            Teclar("key", "Tab");
                        }
                        Teclar("type", "Cliente Cheque");
                        Teclar("key", "F2");
                    }
                    tela.Tag = true;
                }
                else if (tela is FrmSupervisorMenu || tela is FrmPedidoClienteImportacao)
                {
                    // The menu's key, or the first order listed checked and imported; once the menu's
                    // screen is closed and the menu has the keys again, Esc leaves it.
                    if (tela.Tag == null && tela is FrmSupervisorMenu)
                        Teclar("type", menu);
                    else if (tela.Tag == null)
                        foreach (var tecla in new[] { "Down", "space", "F2" })
                            Teclar("key", tecla);
                    else if (aberta && topo && !saiu)
                    {
                        Teclar("key", "Escape");
                        saiu = true;
                    }
                    tela.Tag = true;
                }
                else if (tela is FrmPagamento pagamento)
                {
                    if (pagamento != pago)
                    {
                        pago = pagamento;
                        passo = 0;
                    }
                    Pagar(pagamento, topo);
                }
                else if (!(tela is FrmFrenteCaixa01))
                    tela.Close();
            });
        }

        private static string forma = "1";
        private static string valorPago;
        private static string menu;
        private static bool aberta;
        private static bool saiu;
        private static readonly HashSet<Form> vistas = new HashSet<Form>();
        private static FrmPagamento pago;
        private static int passo;

        /// <summary>
        /// The payment typed step by step as the screen asks for it: the method and Enter, the
        /// amount (what is left, or the one given) and Enter, and Enter once the sale is paid.
        /// </summary>
        private static void Pagar(FrmPagamento pagamento, bool topo)
        {
            Func<string, Control> campo = nome => (Control)typeof(FrmPagamento).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pagamento);
            if (passo == 0 && campo("txtFormaPagamentoId").Enabled)
            {
                Teclar("type", forma);
                Teclar("key", "Return");
            }
            else if (passo == 1 && campo("txtValorPago").Enabled)
            {
                if (valorPago != null)
                {
                    Teclar("key", "ctrl+a");
                    Teclar("type", valorPago);
                }
                Teclar("key", "Return");
            }
            else if (passo == 2 && topo && pagamento.lblDescricao1.Text.StartsWith("Venda Totalmente Liquidada"))
                Teclar("key", "Return");
            else
                return;
            passo++;
        }
    }
}
