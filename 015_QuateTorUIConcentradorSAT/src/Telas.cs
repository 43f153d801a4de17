/*
 * Opens, shows and resets Windows Forms screens. OpenForm reuses an open form of the requested
 * type as an MDI child of the given parent, or creates a new one; OpenFormRetorno shows a form
 * modally; limpaTela walks a control tree and empties input controls.
 */
using System;
using System.Windows.Forms;

namespace QuateTor.UI.ConcentradorSAT
{
    public class Telas
    {
        public static void OpenForm(Type frmType, Form frm)
        {
            bool jaExiste = false;

            // Matching uses exact runtime type equality, so an open subclass of frmType is not
            // reused; the first match found is reattached, restored from minimized or maximized,
            // and shown.
            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm.GetType().Equals(frmType))
                {
                    openForm.MdiParent = frm;
                    openForm.WindowState = FormWindowState.Normal;
                    openForm.Show();
                    jaExiste = true;
                    break;
                }
            }

            if (!jaExiste)
            {
                // frmType must be a Form type with a public parameterless constructor, or
                // CreateInstance throws or the cast fails.
                Form frmAbrir = (Form)Activator.CreateInstance(frmType);
                frmAbrir.MdiParent = frm;
                frmAbrir.Show();
            }
        }

        public static void OpenFormRetorno(Form frm)
        {
            // Blocks until the dialog closes, and the DialogResult is discarded.
            frm.ShowDialog();
        }

        #region Metodos
        public static void limpaTela(Control controlePai)
        {
            foreach (Control controle in controlePai.Controls)
            {
                #region Filhos
                // A control with children is only recursed into and skips the type checks below,
                // so only leaf controls are reset.
                if (controle.HasChildren)
                {
                    limpaTela(controle);
                }
                #endregion
                #region TextBox
                else if (controle is TextBox)
                {
                    ((TextBox)controle).Clear();
                }
                #endregion
                #region MaskedTextBox
                else if (controle is MaskedTextBox)
                {
                    ((MaskedTextBox)controle).Text = string.Empty;
                }
                #endregion
                #region ControleComboBox
                else if (controle is ComboBox)
                {
                    ((ComboBox)controle).SelectedItem = null;
                    ((ComboBox)controle).Text = string.Empty;
                }
                #endregion
                #region CheckBox
                else if (controle is CheckBox)
                {
                    ((CheckBox)controle).Checked = false;
                }
                #endregion
                #region ListBox
                else if (controle is ListBox)
                {
                    ((ListBox)controle).Text = string.Empty;
                }
                #endregion
                #region CheckedListBox
                else if (controle is CheckedListBox)
                {
                    ((CheckedListBox)controle).Items.Clear();
                }
                #endregion
                #region PictureBox
                else if (controle is PictureBox)
                {
                    ((PictureBox)controle).ImageLocation = string.Empty;
                }
                #endregion
            }
        }
        #endregion
    }
}
