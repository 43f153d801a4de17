/*
 * Wraps MessageBox.Show in modal dialogs with fixed captions and icons for confirmation, error,
 * warning and information.
 */
namespace QuateTor.UI.Comum.Classes
{
    using System.Windows.Forms;

    public class MensagemTelaWindowsForms
    {
        public static bool Confirmacao(string mensagem)
        {
            // Returns true only when the user picks Yes.
            if (MessageBox.Show(mensagem, "CONFIRMAÇÃO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static void Erro(string mensagem)
        {
            // Only an empty string gets the default text; null is passed on unchanged.
            if (mensagem == "")
            {
                mensagem = "texto padrão";
            }
            MessageBox.Show(mensagem, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Alerta(string mensagem)
        {
            MessageBox.Show(mensagem, "ATENÇÃO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Informacao(string mensagem)
        {
            MessageBox.Show(mensagem, "INFORMAÇÃO", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

}
