/*
 * Lets a form be dragged by a label. MouseDown with the left button records where the label was
 * pressed, MouseMove moves the form while that flag is set, and MouseUp with any button ends the
 * drag.
 */
namespace QuateTor.UI.Comum.Classes
{
    using System.Drawing;
    using System.Windows.Forms;

    public class MoveTela
    {
        Form formRecebido;
        Label labelTitulo;
        bool mouseClicked;
        Point clickedAt;
        public MoveTela(Label label, Form form)
        {
            formRecebido = form;
            labelTitulo = label;

            labelTitulo.MouseDown += LabelTitulo_MouseDown;
            labelTitulo.MouseMove += LabelTitulo_MouseMove;
            labelTitulo.MouseUp += LabelTitulo_MouseUp;
        }

        private void LabelTitulo_MouseUp(object sender, MouseEventArgs e)
        {
            mouseClicked = false;
        }

        private void LabelTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseClicked)
                formRecebido.Location = new Point(Cursor.Position.X - clickedAt.X, Cursor.Position.Y - clickedAt.Y);
        }

        private void LabelTitulo_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            mouseClicked = true;
            clickedAt = e.Location;
        }
    }
}
