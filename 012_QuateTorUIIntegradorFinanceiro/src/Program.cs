using RalsaLia.Financeiro.Applications.AutoMapper;
using QuateTor.Domain.Enums;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.UI.Comum.Classes;
using QuateTor.UI.Comum.Views;
using System;
using System.Windows.Forms;

namespace QuateTor.UI.IntegradorFinanceiro
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            if (System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                MessageBox.Show("Não é possível abrir duas instâncias deste programa.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            StartUnity.Start();
            AutoMapperConfig.RegisterMappings();
            CompositionRoot.Wire(new NinjectModulo());
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The services FrmServico resolves open the databases, so a first start asks for them.
            if (!FrmBD.ExisteArquivoBD()) new FrmBD(EnumTipoBD.Null).ShowDialog();
            // Left with no database saved, the program ends quietly, as it does when the login is left.
            if (!FrmBD.ExisteArquivoBD()) return;
            Application.Run(CompositionRoot.Resolve<FrmServico>());
        }
    }
}
