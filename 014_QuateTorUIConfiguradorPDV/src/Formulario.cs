/*
 * Shows a form of the given type as an MDI child of frm: the first open form of exactly that type
 * is re-parented, restored and shown, else a new one is created.
 */
using System;
using System.Windows.Forms;

namespace QuateTor.UI.ConfiguradorPDV
{
    public class Formulario
    {
        public static void AbrirFormularioInterno(Type frmType, Form frm)
        {
            bool formEncontrado = false;

            foreach (Form itemForm in Application.OpenForms)
            {
                if (itemForm.GetType().Equals(frmType))
                {
                    itemForm.MdiParent = frm;
                    itemForm.WindowState = FormWindowState.Normal;
                    itemForm.Show();

                    formEncontrado = true;
                    break;
                }
            }

            if (!formEncontrado)
            {
                // No open form matched, so a new one is built through the type's public
                // parameterless constructor.
                Form formSel = (Form)Activator.CreateInstance(frmType);
                formSel.MdiParent = frm;
                formSel.Show();
            }
        }
    }
}
