using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DomainValidation.Validation;
using QuateTor.UI.Comum.Classes;

namespace QuateTor.UI.ConfiguradorPDV
{
    /// <summary>
    /// Plain register screen of the Cadastro menu: a grid of the stored records and a property
    /// grid that edits the selected record, or a new one; the screen of each entity says how its
    /// service lists, saves and deletes.
    /// </summary>
    public abstract class FrmCadastro<T> : Form where T : class
    {
        public readonly DataGridView dgvRegistros = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };
        public readonly PropertyGrid pgRegistro = new PropertyGrid { Dock = DockStyle.Right, Width = 420, ToolbarVisible = false };
        public T registro;

        protected FrmCadastro(string titulo)
        {
            Text = titulo;
            StartPosition = FormStartPosition.CenterScreen;
            Width = 1000;
            Height = 560;
            foreach (var propriedade in typeof(T).GetProperties().Where(p => p.PropertyType.Namespace?.StartsWith("QuateTor") == true && p.PropertyType.IsClass))
                TypeDescriptor.AddAttributes(propriedade.PropertyType, new TypeConverterAttribute(typeof(ExpandableObjectConverter)));

            var botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            foreach (var botao in new[] { Botao("Fechar", Close), Botao("Excluir", Excluir), Botao("Salvar", () => Salvar()), Botao("Novo", Novo) })
                botoes.Controls.Add(botao);
            Controls.Add(dgvRegistros);
            Controls.Add(pgRegistro);
            Controls.Add(botoes);
            dgvRegistros.SelectionChanged += (s, e) =>
            {
                if (dgvRegistros.CurrentRow?.DataBoundItem is T selecionado)
                    Selecionar(selecionado);
            };
            Load += (s, e) => Listar();
        }

        private static Button Botao(string texto, Action acao)
        {
            var botao = new Button { Text = texto, Width = 100, Height = 30 };
            botao.Click += (s, e) => acao();
            return botao;
        }

        protected abstract IEnumerable<T> ObterRegistros();
        protected abstract T NovoRegistro();
        /// <summary>Saves the record and returns what its validation found, or null.</summary>
        protected abstract ValidationResult Gravar(T registro);
        protected abstract void Apagar(T registro);

        public void Listar()
        {
            var registros = ObterRegistros().ToList();
            dgvRegistros.DataSource = registros;
            if (registros.Count == 0)
                Novo();
        }

        public void Novo()
        {
            var novo = NovoRegistro();
            TextosVazios(novo, true);
            Selecionar(novo);
        }

        /// <summary>
        /// Empty text where the record, or a part the grid expands, has none, as a text box gives
        /// it, so the validation reads the fields left blank.
        /// </summary>
        private static void TextosVazios(object objeto, bool partes)
        {
            foreach (var propriedade in objeto.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                var valor = propriedade.GetValue(objeto);
                if (propriedade.PropertyType == typeof(string) && valor == null)
                    propriedade.SetValue(objeto, "");
                else if (partes && valor != null && propriedade.PropertyType.Namespace?.StartsWith("QuateTor") == true && propriedade.PropertyType.IsClass)
                    TextosVazios(valor, false);
            }
        }

        public void Selecionar(T selecionado)
        {
            registro = selecionado;
            pgRegistro.SelectedObject = selecionado;
        }

        /// <summary>
        /// Saves the record being edited; what the validation rejects, or the error of a save that
        /// fails, is shown and nothing is stored.
        /// </summary>
        public bool Salvar()
        {
            ValidationResult resultado;
            try
            {
                resultado = Gravar(registro);
            }
            catch (Exception ex)
            {
                MensagemTelaWindowsForms.Erro(ex.Message);
                return false;
            }
            if (resultado != null && !resultado.IsValid)
            {
                MensagemTelaWindowsForms.Alerta(string.Join("\n", resultado.Erros.Select(x => x.Message).Concat(new[] { resultado.Message }).Where(x => !string.IsNullOrEmpty(x))));
                return false;
            }
            Listar();
            return true;
        }

        public void Excluir()
        {
            if (registro == null || !MensagemTelaWindowsForms.Confirmacao("Confirma a exclusão do registro selecionado?"))
                return;
            Apagar(registro);
            Listar();
        }
    }
}
