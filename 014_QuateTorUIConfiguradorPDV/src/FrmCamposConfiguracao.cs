/*
 * A base form for screens that edit per-company numeric configuration fields. Each subclass
 * constructor calls Campo and Linha to stack labelled controls down the form, then calls Concluir
 * to place the buttons, size the form and load values. Each combo box is kept in campos under its
 * field id. Carregar sets each box's selected index from the stored numeric value, and Salvar
 * writes each index back through the service for the company selected in FrmMain. Concluir must
 * come after every Campo and Linha call, because it reads the final _linha and loads only the
 * fields already in campos.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Configuracoes;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.UI.Comum.Classes;

namespace QuateTor.UI.ConfiguradorPDV
{
    /// <summary>
    /// A screen of PDV configuration fields (pdv_configuracao_campos) of the selected company:
    /// one choice per field, saved as a new row of the field as FrmConfiguracaoZenroren does.
    /// </summary>
    public abstract class FrmCamposConfiguracao : Form
    {
        /// <summary>
        /// Index 0 is Não and 1 is Sim, so a stored 1 shows Sim.
        /// </summary>
        protected static readonly string[] NaoSim = { "Não", "Sim" };
        private readonly IPdvConfiguracaoService _pdvConfiguracaoService = CompositionRoot.Resolve<IPdvConfiguracaoService>();
        /// <summary>
        /// Keyed by field id; Dictionary.Add throws if a subclass adds the same id twice.
        /// </summary>
        public readonly Dictionary<int, ComboBox> campos = new Dictionary<int, ComboBox>();
        /// <summary>
        /// Top of the next row in pixels; each Linha call adds 30, so the third row sits at 75.
        /// </summary>
        private int _linha = 15;

        protected FrmCamposConfiguracao(string titulo)
        {
            Text = titulo;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 560;
        }

        /// <summary>Adds a field whose stored number is the index of the chosen option.</summary>
        protected void Campo(int pdvConfiguracaoCampoId, string rotulo, string[] opcoes)
        {
            // DropDownList limits the choice to the listed options, so the selected index maps
            // straight to the stored number.
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            combo.Items.AddRange(opcoes);
            Linha(rotulo, combo);
            campos.Add(pdvConfiguracaoCampoId, combo);
        }

        protected void Linha(string rotulo, Control controle)
        {
            Controls.Add(new Label { Text = rotulo, Left = 15, Top = _linha + 3, Width = 290 });
            controle.SetBounds(310, _linha, 220, 24);
            Controls.Add(controle);
            _linha += 30;
        }

        /// <summary>Adds the buttons below the fields and shows the stored values.</summary>
        protected void Concluir()
        {
            var btnSalvar = new Button { Text = "Salvar" };
            var btnCancelar = new Button { Text = "Cancelar" };
            btnSalvar.SetBounds(340, _linha + 5, 90, 28);
            btnCancelar.SetBounds(440, _linha + 5, 90, 28);
            // Salvar runs before Close, and the form closes even if a field reported validation
            // errors.
            btnSalvar.Click += (s, e) => { Salvar(); Close(); };
            btnCancelar.Click += (s, e) => Close();
            Controls.Add(btnSalvar);
            Controls.Add(btnCancelar);
            CancelButton = btnCancelar;
            // Leaves room for the buttons and the border: with three rows _linha is 105 and the
            // form is 195 high.
            Height = _linha + 90;
            Carregar();
        }

        public virtual void Carregar()
        {
            var configuracoes = _pdvConfiguracaoService.ObterTodosAtuaisPorEmpresaId(FrmMain.empresaSelecionada.EmpresaId);
            foreach (var campo in campos)
            {
                // The last matching row wins when the service returns several for one field; a
                // field with no row gives 0.
                var valor = (int)(configuracoes.LastOrDefault(x => x.PdvConfiguracaoCampoId == campo.Key)?.CampoNumerico ?? 0);
                // A stored number beyond the options, such as 5 for a Não/Sim field, falls back to
                // the first option.
                campo.Value.SelectedIndex = valor < campo.Value.Items.Count ? valor : 0;
            }
        }

        public virtual void Salvar()
        {
            foreach (var campo in campos)
            {
                // Each field is saved by its own call, and each invalid field shows its own alert.
                var configuracao = _pdvConfiguracaoService.Alterar(new PdvConfiguracao
                {
                    PdvConfiguracaoCampoId = campo.Key,
                    EmpresaId = FrmMain.empresaSelecionada.EmpresaId,
                    CampoNumerico = Math.Max(campo.Value.SelectedIndex, 0)
                });
                if (configuracao?.ValidationResult != null && !configuracao.ValidationResult.IsValid)
                    MensagemTelaWindowsForms.Alerta(string.Join("\n", configuracao.ValidationResult.Erros.Select(x => x.Message)));
            }
        }
    }
}
