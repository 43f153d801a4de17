/*
 * Shows a waiting form owned by the caller without blocking it, and closes it later. Only the
 * latest form is kept. Any error on closing is ignored, including the case where no form was shown
 * yet.
 */
namespace QuateTor.UI.Comum.Classes
{
    using QuateTor.UI.Comum.Views;
    using System.Windows.Forms;

    public class TelaAguardando
    {
        public static FrmAguardando frmAguardando;
        public static void Aguardando(Form formularioChamador, string mensagem = "")
        {
            frmAguardando = new FrmAguardando();
            frmAguardando.Aguardando(mensagem);
            frmAguardando.Show(formularioChamador);
        }

        public static void DestroirAguardando()
        {
            try
            {
                frmAguardando.DestroirAguardando();
                frmAguardando.Close();
            }
            catch
            {
            }
        }
    }
}
