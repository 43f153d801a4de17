/*
 * Clips forms, picture boxes, panels and buttons to a rounded rectangle by building a GraphicsPath
 * from their client area and assigning it as the control's Region. Top and bottom corners can be
 * rounded separately. pCanto is the side of each arc's bounding square, so it is the corner
 * diameter. The region follows the control's size at call time and is not recomputed after a
 * resize.
 */
namespace QuateTor.UI.Comum.Classes
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;

    public class Redondo
    {
        private static GraphicsPath SuArredondarRect(Rectangle pRect, int pCanto, bool pTopo, bool pBase)
        {
            GraphicsPath trajeto = new GraphicsPath();

            // Arcs are added clockwise from the top-left (180°, 270°, 0°, 90°), so each new
            // segment joins the previous one into a single outline.
            if (pTopo)
            {
                // The -1 offsets push the left and top edges one pixel outward.
                trajeto.AddArc(pRect.X - 1, pRect.Y - 1, pCanto, pCanto, 180, 90);
                // Example: a width of 100 and pCanto 15 put the top-right arc's square at x 85.
                trajeto.AddArc(pRect.X + pRect.Width - pCanto, pRect.Y - 1, pCanto, pCanto, 270, 90);
            }
            else
            {
                trajeto.AddLine(pRect.X - 1, pRect.Y - 1, pRect.X + pRect.Width, pRect.Y - 1);
            }

            if (pBase)
            {
                trajeto.AddArc(pRect.X + pRect.Width - pCanto, pRect.Y + pRect.Height - pCanto, pCanto, pCanto, 0, 90);
                trajeto.AddArc(pRect.X - 1, pRect.Y + pRect.Height - pCanto, pCanto, pCanto, 90, 90);
            }
            else
            {
                // Without rounding, the bottom edge is a straight line drawn right to left, which
                // keeps the clockwise order.
                trajeto.AddLine(pRect.X + pRect.Width, pRect.Y + pRect.Height,
                                    pRect.X - 1, pRect.Y + pRect.Height);
            }
            // Closed as a fill closes it; libgdiplus (Mono) makes an open path an empty region.
            trajeto.CloseFigure();
            return trajeto;
        }
        public static void Arredondar(Form pFormulario, int pCanto, bool pTopo, bool pBase)
        {
            System.Drawing.Rectangle rect = new Rectangle();

            rect = pFormulario.ClientRectangle;
            pFormulario.Region = new Region(SuArredondarRect(rect, pCanto, pTopo, pBase));
        }

        public static void Arredondar(PictureBox pPicture, int pCanto, bool pTopo, bool pBase)
        {
            System.Drawing.Rectangle rect = new Rectangle();

            rect = pPicture.ClientRectangle;
            pPicture.Region = new Region(SuArredondarRect(rect, pCanto, pTopo, pBase));
        }

        public static void Arredondar(Panel pPainel, int pCanto, bool pTopo, bool pBase)
        {
            System.Drawing.Rectangle rect = new Rectangle();

            rect = pPainel.ClientRectangle;
            pPainel.Region = new Region(SuArredondarRect(rect, pCanto, pTopo, pBase));
        }

        public static void Arredondar(Button pButton, int pCanto, bool pTopo, bool pBase)
        {
            System.Drawing.Rectangle rect = new Rectangle();

            rect = pButton.ClientRectangle;
            pButton.Region = new Region(SuArredondarRect(rect, pCanto, pTopo, pBase));
        }

        /// <summary>
        /// Only direct children of the form are checked, so buttons inside panels or group boxes
        /// keep their shape. Each matching button gets a 15-pixel arc square on all four corners.
        /// </summary>
        public static void ArredondarTodosButtonsDoFormulario(Form form)
        {
            foreach (var control in form.Controls)
            {
                if (control is System.Windows.Forms.Button)
                {
                    Arredondar((System.Windows.Forms.Button)control, 15, true, true);
                }
            }
        }

    }
}
