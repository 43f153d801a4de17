using RalsaLia.Financeiro.Applications.AutoMapper;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Domain.Enums;
using QuateTor.UI.Comum.Classes;
using QuateTor.UI.Comum.Views;
using System;
using System.Windows.Forms;

namespace QuateTor.UI.ConfiguradorPDV
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Counts processes with this executable's name; more than one means another instance
            // is already running.
            if (System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                MessageBox.Show("Não é possível abrir duas instâncias deste programa.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Application.Exit();
            }
            else
            {
                // Unity, AutoMapper and Ninject are set up before FrmMain is resolved, since forms
                // resolve services in their constructors.
                StartUnity.Start();
                AutoMapperConfig.RegisterMappings();
                CompositionRoot.Wire(new NinjectModulo());
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // The services FrmMain resolves open the databases, so a first start asks for them.
                if (!FrmBD.ExisteArquivoBD()) new FrmBD(EnumTipoBD.Null).ShowDialog();
                // Left with no database saved, the program ends quietly, as it does when the login is left.
                if (!FrmBD.ExisteArquivoBD()) return;
                Application.Run(CompositionRoot.Resolve<FrmMain>());
            }
        }
    }
}
