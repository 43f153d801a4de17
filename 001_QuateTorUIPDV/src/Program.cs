using System;
using System.Windows.Forms;
using Unity;
using RalsaLia.Financeiro.Applications.AutoMapper;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Domain.Enums;
using QuateTor.UI.Comum.Classes;
using QuateTor.UI.Comum.Views;
using System.Diagnostics;

namespace QuateTor.UI.PDV
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Every process with the same name counts, including this one, so more than one means
            // another instance is already running. A renamed copy of the executable is not
            // detected.
            Process[] pros = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            if (pros.Length > 1)
            {
                MessageBox.Show("Não é possível abrir duas instâncias deste programa.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // No message loop has started at this point, so Main simply returns and the
                // process exits.
                Application.Exit();
            }
            else
            {
                // Unity, the AutoMapper mappings and the Ninject wiring must all be in place
                // before CompositionRoot resolves the main form and its dependencies.
                StartUnity.Start();
                AutoMapperConfig.RegisterMappings();
                CompositionRoot.Wire(new NinjectModulo());
                
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // The services FrmFrenteCaixa01 resolves open the databases, so a first start asks for them.
                if (!FrmBD.ExisteArquivoBD()) new FrmBD(EnumTipoBD.Null).ShowDialog();
                // Left with no database saved, the program ends quietly, as it does when the login is left.
                if (!FrmBD.ExisteArquivoBD()) return;
                Application.Run(CompositionRoot.Resolve<FrmFrenteCaixa01>());
            }
        }
    }
}
