using System;
using System.Windows.Forms;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.UI.Comum.Views;

namespace QuateTor.UI.ConcentradorSAT
{
    static class Program
    {
        /// <summary>
        /// The Concentrador SAT over the databases of the ConexaoBancoDados.xml beside it (the
        /// server PDV's SAT and PDV databases); a first start asks for them.
        /// </summary>
        [STAThread]
        static void Main()
        {
            CompositionRoot.Wire(new NinjectModulo());
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (!FrmBD.ExisteArquivoBD()) new FrmBD(EnumTipoBD.Null).ShowDialog();
            BancoDados.PreencherBds(CompositionRoot.Resolve<IBDService>().ObterTodos());
            Application.Run(new FrmPrincipal());
        }
    }
}
