using System.Windows.Forms;

namespace QuateTor.UI.Comum.Classes
{
    /// <summary>
    /// Static state is shared, so only one search screen can be prepared at a time.
    /// </summary>
    public class ControleFiltosTelas
    {
        static private TabPage[] tabs;
        static private CheckedListBox _cklbConsulta;
        static private TabControl _bcPesquisa;


        /// <summary>
        /// Carrega as Tabs do parâmetro informado em um Array, após remove as mesmas do parâmetro para não exibí-los na Tela.
        /// Faz as configurações iniciais no formulário.
        /// </summary>
        /// <param name="bcPesquisa">Pasando o parâmetro para ser trabalhado na classe.</param>
        /// <param name="cklbConsulta">Pasando o parâmetro para ser trabalhado na classe.</param>
        /// <param name="indexPrimeiraSelecao">Informa se existe algum item defualt marcado, se não informado por padrão é marcado a opção Todos.</param>
        static public void PreparaTabsPesquisa(TabControl bcPesquisa, CheckedListBox cklbConsulta, int indexPrimeiraSelecao = -1)
        {
            _cklbConsulta = cklbConsulta;
            _bcPesquisa = bcPesquisa;

            // Copies the tabs aside and then empties the control, so tabs are shown only when
            // their item is checked.
            tabs = new TabPage[_bcPesquisa.TabPages.Count];

            // Carregando array de controles de pesquisa
            int x = 0;
            foreach (TabPage item in _bcPesquisa.TabPages)
            {
                tabs[x++] = item;
            }

            //Limpando a tela de todos os controles de pesquisa, existe uma selecao inicial que abranges todos eles
            _bcPesquisa.TabPages.Clear();

            PreparacaoInicial(indexPrimeiraSelecao);
        }

        static public void PreparacaoInicial(int indice)
        {
            if (indice == -1)
            {
                FocarCheckItemTodos();
                return;
            }

            SelecionaTabPesquisa(indice);
        }

        static public void SelecionaControlPesquisa(Control control)
        {
            // Only direct children are checked; the first input control found gets the focus.
            foreach (Control c in control.Controls)
            {
                if (c is TextBox || c is MaskedTextBox || c is ComboBox || c is CheckBox)
                {
                    c.Focus();
                    break;
                }
            }
        }

        static public void LimpaRadioButtons(Control controlePai)
        {
            foreach (Control x in controlePai.Controls)
            {
                if (x.HasChildren == true)
                    LimpaRadioButtons(x);

                if (x is RadioButton)
                {
                    ((RadioButton)x).Checked = false;
                }
            }
        }

        /// <summary>
        /// Controla se o item foi marcado ou não.
        /// </summary>
        /// <param name="indice">Indice da pesquisa em que o item foi clicado.</param>
        static public void SelecionaTabPesquisa(int indice)
        {
            // An index of 0 or below removes every tab and does not change the checks.
            if (indice <= 0)
            {
                RemoveTabPesquisa();
                return;
            }

            if (_cklbConsulta.GetItemChecked(indice))
            {
                _cklbConsulta.SetItemChecked(indice, false);

                // Moves from the checklist index to the tab index, because item 0 has no tab.
                indice--;
                Util.LimparTela(tabs[indice]);
                LimpaRadioButtons(tabs[indice]);
                _bcPesquisa.TabPages.Remove(tabs[indice]);
            }
            else
            {
                _bcPesquisa.Visible = true;

                _cklbConsulta.SetItemChecked(indice, true);

                indice--;

                _bcPesquisa.TabPages.Add(tabs[indice]);

                SelecionaControlPesquisa(tabs[indice]);
            }

            _bcPesquisa.Refresh();
        }


        static public void RemoveTabPesquisa()
        {
            // Clears the inputs and radio buttons of every stored tab before removing it.
            foreach (TabPage item in tabs)
            {
                Util.LimparTela(item);
                LimpaRadioButtons(item);
                _bcPesquisa.TabPages.Remove(item);
            }
        }

        /// <summary>
        /// Desfoca o CheckItem Todos.
        /// </summary>
        static public void DesfocarCheckItemTodos()
        {
            _cklbConsulta.SetItemChecked(0, false);
        }

        /// <summary>
        /// Foca o CheckItem Todos.
        /// </summary>
        static public void FocarCheckItemTodos()
        {
            _cklbConsulta.SetItemChecked(0, true);
            _bcPesquisa.Visible = false;
        }

        /// <summary>
        /// Desmarca todos os itens, exceto o CheckItem Todos.
        /// </summary>
        static public void DesmarcarTodos()
        {
            for (int i = 1; i < _cklbConsulta.Items.Count; i++)
            {
                _cklbConsulta.SetItemChecked(i, false);
            }

            _cklbConsulta.Refresh();
        }

        /// <summary>
        /// Verifica se todos os itens estão desmarcados.
        /// </summary>
        static public bool TodosEstaoDesmarcadas()
        {
            for (int i = 0; i < _cklbConsulta.Items.Count; i++)
            {
                if (_cklbConsulta.GetItemChecked(i))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Controla os itens CklbItens
        /// </summary>
        static public void Controlar()
        {
            if (_cklbConsulta.SelectedIndex == 0)
            {
                DesmarcarTodos();
                FocarCheckItemTodos();
            }
            else
            {
                DesfocarCheckItemTodos();
            }

            SelecionaTabPesquisa(_cklbConsulta.SelectedIndex);

            if (TodosEstaoDesmarcadas())
                FocarCheckItemTodos();
        }
    }
}
