using System;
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
                for (var i = 0; i < 100 && !tela.lblDescricao1.Text.StartsWith("Digite o código"); i++)
                {
                    if (tela.lblDescricao1.Text != descricao)
                        Console.WriteLine("DESCRICAO: " + (descricao = tela.lblDescricao1.Text));
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                return tela.lblDescricao1.Text.StartsWith("Digite o código") ? 42 : 1;
            }, tela =>
            {
                if (!(tela is FrmFrenteCaixa01))
                    Console.WriteLine(tela.GetType().Name);
                if (tela is FrmLogin login)
                {
                    login.Logar(args[0], args[1]);
                    login.Close();
                }
                else if (tela is FrmFluxoCaixaAbertura abertura)
                {
                    abertura.txtValor.Text = "100";
                    if (abertura.Incluir())
                        abertura.Close();
                }
                else if (!(tela is FrmFrenteCaixa01))
                    tela.Close();
            });
        }

    }
}
