/*
 * Walks a control tree recursively. LimparTela resets the values of common input controls, and
 * FocusControl gives focus to the controls whose AccessibleName matches. Both recurse into any
 * control that has children and act only on leaf controls, so a container is never cleared or
 * focused itself.
 */
namespace QuateTor.UI.Comum.Classes
{
    using System;
    using System.Windows.Forms;

    public class Util
    {
        /// <summary>
        /// Limpa os controles do controlePai passado por parametro.
        /// </summary>
        /// <param name="controlePai">Tela pai onde estão os controles a terem o conteúdo limpado.</param>
        public static void LimparTela(Control controlePai)
        {
            // Only controls of the listed types change; others, such as labels and buttons, are
            // left as they are.
            foreach (Control controle in controlePai.Controls)
            {
                // The ListBox branch excludes CheckedListBox because CheckedListBox derives from
                // ListBox. Without that test, checked lists would only have their Text emptied
                // instead of losing their items.
                if (controle.HasChildren)
                {
                    LimparTela(controle);
                }
                else if (controle is TextBox)
                {
                    ((TextBox)controle).Clear();
                }
                else if (controle is MaskedTextBox)
                {
                    ((MaskedTextBox)controle).Text = string.Empty;
                }
                else if (controle is ComboBox)
                {
                    ((ComboBox)controle).SelectedItem = null;
                    ((ComboBox)controle).Text = string.Empty;
                }
                else if (controle is CheckBox)
                {
                    ((CheckBox)controle).Checked = false;
                }
                else if (controle is ListBox && !(controle is CheckedListBox))
                {
                    ((ListBox)controle).Text = string.Empty;
                }
                else if (controle is CheckedListBox)
                {
                    ((CheckedListBox)controle).Items.Clear();
                }
                else if (controle is PictureBox)
                {
                    ((PictureBox)controle).ImageLocation = string.Empty;
                }
                else if (controle is DateTimePicker)
                {
                    // Parsed with the current culture, but day and month are both 1, so their
                    // order does not matter. 1 January 1753 equals DateTimePicker.MinimumDateTime,
                    // the earliest date the control accepts by default.
                    DateTime ultimaData = DateTime.Parse("01/01/1753");
                    ((DateTimePicker)controle).Value = ultimaData;
                }
            }
        }

        /// <summary>
        /// Passa Focus para o componente passado via parâmetro.
        /// Obs.: o conponente deve possuir a Propriedade AccessibleName igual ao passado pela variável accessibleName
        /// </summary>
        /// <param name="controlePai"></param>
        /// <param name="accessibleName">Nome AccessibleName do componente a receber o Focus.</param>
        public static void FocusControl(Control controlePai, string accessibleName)
        {
            // Every match is focused in traversal order, so when several controls share the name
            // the last focusable one keeps focus. Controls of unlisted types, such as buttons, are
            // never focused.
            foreach (Control controle in controlePai.Controls)
            {
                if (controle.HasChildren)
                {
                    FocusControl(controle, accessibleName);
                }
                else if (controle is TextBox)
                {
                    // The match is an exact, case-sensitive string comparison.
                    if (((TextBox)controle).AccessibleName == accessibleName)
                    {
                        // CanFocus is false for hidden or disabled controls, so those are skipped.
                        if ((((TextBox)controle).CanFocus))
                        {
                            ((TextBox)controle).Focus();
                        }
                    }
                }
                else if (controle is MaskedTextBox)
                {
                    if (((MaskedTextBox)controle).AccessibleName == accessibleName)
                    {
                        if ((((MaskedTextBox)controle).CanFocus))
                        {
                            ((MaskedTextBox)controle).Focus();
                        }
                    }
                }
                else if (controle is ComboBox)
                {
                    if (((ComboBox)controle).AccessibleName == accessibleName)
                    {
                        if ((((ComboBox)controle).CanFocus))
                        {
                            ((ComboBox)controle).Focus();
                        }
                    }
                }
                else if (controle is CheckBox)
                {
                    if (((CheckBox)controle).AccessibleName == accessibleName)
                    {
                        if ((((CheckBox)controle).CanFocus))
                        {
                            ((CheckBox)controle).Focus();
                        }
                    }
                }
                else if (controle is ListBox)
                {
                    if (((ListBox)controle).AccessibleName == accessibleName)
                    {
                        if ((((ListBox)controle).CanFocus))
                        {
                            ((ListBox)controle).Focus();
                        }
                    }
                }
                else if (controle is CheckedListBox)
                {
                    if (((CheckedListBox)controle).AccessibleName == accessibleName)
                    {
                        if ((((CheckedListBox)controle).CanFocus))
                        {
                            ((CheckedListBox)controle).Focus();
                        }
                    }
                }
                else if (controle is PictureBox)
                {
                    if (((PictureBox)controle).AccessibleName == accessibleName)
                    {
                        if ((((PictureBox)controle).CanFocus))
                        {
                            ((PictureBox)controle).Focus();
                        }
                    }
                }
            }
        }

    }
}
