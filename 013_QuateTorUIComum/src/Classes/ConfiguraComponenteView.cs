/*
 * Provides static helpers that give WinForms screens a common look and behavior. These set up
 * grids and filterable combo boxes, open MDI child forms or modal dialogs, and walk a control tree
 * recursively. The tree walks reset input values or move focus to a control chosen by its
 * AccessibleName. None of the helpers keep state between calls; each one acts only on the controls
 * passed in.
 */
using System.Drawing;
using System.Windows.Forms;

namespace QuateTor.UI.Comum.Classes
{
    public class ConfiguraComponenteView
    {
        /// <summary>
        /// Only builds the style: light grey background with white selected text. No grid is
        /// changed.
        /// </summary>
        public static DataGridViewCellStyle ConfiguracaoPadraoDataGridView()
        {
            DataGridViewCellStyle estiloCabecalhoDataGridView = new DataGridViewCellStyle
            {
                BackColor = Color.FromArgb(224, 224, 224),
                SelectionForeColor = Color.White
            };

            return estiloCabecalhoDataGridView;
        }


        /// <summary>
        /// Sets up the given grid as a read-only, single-selection list with no row headers and no
        /// new-row line. Its columns fill the width, and it is anchored to all four sides. The
        /// returned style is not applied here; the caller must assign it.
        /// </summary>
        public static DataGridViewCellStyle ConfiguracaoPadraoDataGridView(DataGridView dataGridView)
        {
            DataGridViewCellStyle estiloCabecalhoDataGridView = new DataGridViewCellStyle();
            estiloCabecalhoDataGridView.BackColor = Color.FromArgb(224, 224, 224);
            estiloCabecalhoDataGridView.SelectionForeColor = Color.White;

            dataGridView.RowHeadersVisible = false;
            dataGridView.AllowUserToAddRows = false;
            dataGridView.MultiSelect = false;
            dataGridView.ReadOnly = true;
            dataGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView.AllowUserToAddRows = false;

            return estiloCabecalhoDataGridView;
        }

        /// <summary>
        /// Suggestions are drawn from the combo box's own Items, so the list must be filled for
        /// filtering to show anything.
        /// </summary>
        public static void ConfigurarPadraoComboBoxFiltrar(ComboBox comboBox)
        {
            comboBox.AutoCompleteMode = AutoCompleteMode.Suggest;
            comboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        /// <summary>
        /// Método para abertura do formulário
        /// Parametros:
        /// frmType = tipo do formulário que será aberto
        /// frm = formulário pai
        /// </summary>
        /// <param name="frmType">Pode se passar o tipo do form tipo typeof(frmExemploPai)</param>
        /// <param name="frm">Pode se passar com o this.</param>
        public static void OpenForm(System.Type frmType, Form frm)
        {
            // A match requires the exact runtime type, so a subclass of frmType is not reused.
            // Only the first match is shown, because of the break.
            bool formIsOpen = false;
            foreach (Form frmChild in Application.OpenForms)
            {
                if (frmChild.GetType().Equals(frmType))
                {
                    // Setting MdiParent requires frm to be an MDI container; WinForms throws
                    // otherwise.
                    frmChild.MdiParent = frm;
                    formIsOpen = true;
                    // Restores a minimized or maximized child before showing it again.
                    frmChild.WindowState = FormWindowState.Normal;
                    frmChild.Show();
                    break;
                }
            }

            if (!formIsOpen)
            {
                // Activator.CreateInstance needs a public parameterless constructor on frmType.
                Form frmChild = (Form)System.Activator.CreateInstance(frmType);
                frmChild.MdiParent = frm;
                frmChild.Show();
            }
        }

        public static void OpenFormRetorno(Form frm)
        {
            // Blocks until the dialog closes; the DialogResult is discarded.
            frm.ShowDialog();
        }

        /// <summary>
        /// Método para limpar os campos da controlePai
        /// Parametros:
        /// controlePai = container a ser passado, uma usercontrol, form, panel, etc....
        /// </summary>
        /// <param name="controlePai">Pode se passar o tipo da controlePai com o this</param>
        /// <returns></returns>
        public static void LimpaTela(Control controlePai)
        {
            // Any control with children is recursed into and is not cleared itself; only leaf
            // controls of the listed types are reset.
            foreach (Control x in controlePai.Controls)
            {
                // HasChildren is tested before the type checks, so this branch wins for every
                // container.
                if (x.HasChildren == true)
                    LimpaTela(x);

                else if (x is TextBox)
                    ((TextBox)x).Clear();

                else if (x is MaskedTextBox)
                    ((MaskedTextBox)x).Text = string.Empty;

                else if (x is ComboBox)
                {
                    ((ComboBox)x).SelectedItem = null;
                    ((ComboBox)x).Text = string.Empty;
                }
                else if (x is CheckBox)
                    ((CheckBox)x).Checked = false;

                else if (x is ListBox)
                    ((ListBox)x).Text = string.Empty;

                else if (x is CheckedListBox)
                    ((CheckedListBox)x).Items.Clear();

                else if (x is PictureBox)
                    ((PictureBox)x).ImageLocation = string.Empty;

                else if (x is DateTimePicker)
                    ((DateTimePicker)x).Value = System.DateTime.Parse("01/01/1753");
            }
        }

        /// <summary>
        ///  Método para foco em determinado Controle
        /// Parametros:
        /// controlePai = container a ser passado, uma usercontrol, form, panel, etc....
        /// accessibleName = nome do acessibilidade do controle, para saber o foco...
        /// </summary>
        /// <param name="controlePai">Pode se passar o tipo da controlePai com o this</param>
        /// <param name="accessibleName">Passar com o nome ao acesso do componente a ser dado o foco</param>
        public static void FocusControl(Control controlePai, string accessibleName)
        {
            // Walks the tree the same way LimpaTela does. The loop does not stop at a match, so if
            // several controls share the AccessibleName, the last focusable one visited ends up
            // with focus.
            foreach (Control x in controlePai.Controls)
            {
                if (x.HasChildren == true)
                    FocusControl(x, accessibleName);

                else if (x is TextBox)
                {
                    // A control is focused only when both its AccessibleName matches and CanFocus
                    // is true; hidden or disabled matches are skipped.
                    if (((TextBox)x).AccessibleName == accessibleName && ((TextBox)x).CanFocus)
                        ((TextBox)x).Focus();
                }
                else if (x is MaskedTextBox)
                {
                    if (((MaskedTextBox)x).AccessibleName == accessibleName && ((MaskedTextBox)x).CanFocus)
                        ((MaskedTextBox)x).Focus();
                }
                else if (x is ComboBox)
                {
                    if (((ComboBox)x).AccessibleName == accessibleName && ((ComboBox)x).CanFocus)
                        ((ComboBox)x).Focus();
                }
                else if (x is CheckBox)
                {
                    if (((CheckBox)x).AccessibleName == accessibleName && ((CheckBox)x).CanFocus)
                        ((CheckBox)x).Focus();
                }
                else if (x is ListBox)
                {
                    if (((ListBox)x).AccessibleName == accessibleName && ((ListBox)x).CanFocus)
                        ((ListBox)x).Focus();
                }
                else if (x is CheckedListBox)
                {
                    if (((CheckedListBox)x).AccessibleName == accessibleName && ((CheckedListBox)x).CanFocus)
                        ((CheckedListBox)x).Focus();
                }
                else if (x is PictureBox)
                {
                    if (((PictureBox)x).AccessibleName == accessibleName && ((PictureBox)x).CanFocus)
                        ((PictureBox)x).Focus();
                }
            }
        }
    }
}
