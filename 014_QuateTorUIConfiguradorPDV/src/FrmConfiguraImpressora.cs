/*
 * Edits the single receipt printer record. The chosen maker decides which models are offered, and
 * the other boxes are filled from the installed Windows printers and the communication enum.
 * Carregar reads the stored printer into the boxes when the form is built. Salvar writes the boxes
 * back, inserting a record when none was loaded and updating the loaded one otherwise, then
 * reloads. The maker box must be filled and its handler attached before Carregar runs, because
 * selecting the maker is what fills the model list.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Impressoras;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Impressoras;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.UI.Comum.Classes;

namespace QuateTor.UI.ConfiguradorPDV
{
    /// <summary>
    /// The receipt printer of this PDV: maker and model as QuateTor.Infra.Impressao's
    /// ImpressoraConfiguracao picks its driver by them, the Windows printer name and the port.
    /// </summary>
    public class FrmConfiguraImpressora : Form
    {
        /// <summary>
        /// Maker names with the models offered for each; an empty array leaves the model list
        /// empty, though a model can still be typed.
        /// </summary>
        private static readonly Dictionary<string, string[]> Modelos = new Dictionary<string, string[]>
        {
            { "Nenhuma", new string[0] },
            { "Bematech", new[] { "MP 20 CI", "MP 20 MI", "MP 20 TH", "MP 2000 CI", "MP 2000 TH", "MP 2100 TH", "MP 2500 TH", "MP 4000 TH", "MP 4200 TH" } },
            { "Daruma", new string[0] },
            { "Elgin", new[] { "i7", "i9" } },
            { "Epson", new string[0] },
            { "Tanca", new string[0] }
        };
        private readonly IImpressoraPdvService _impressoraPdvService = CompositionRoot.Resolve<IImpressoraPdvService>();
        public readonly ComboBox cmbFabricante = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// Model and printer boxes keep the default DropDown style, so a name missing from the list
        /// can be typed and saved.
        /// </summary>
        public readonly ComboBox cmbModelo = new ComboBox();
        public readonly ComboBox cmbImpressora = new ComboBox();
        public readonly ComboBox cmbComunicacao = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// The printer last read from the service, or null when none is stored; Salvar uses it to
        /// choose between Incluir and Alterar.
        /// </summary>
        private Impressora _impressora;

        public FrmConfiguraImpressora()
        {
            Text = "Configuração da Impressora";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 460;
            Height = 230;
            cmbFabricante.Items.AddRange(Modelos.Keys.ToArray<object>());
            cmbFabricante.SelectedIndexChanged += (s, e) =>
            {
                // Clearing first keeps the previous maker's models out of the list.
                cmbModelo.Items.Clear();
                cmbModelo.Items.AddRange(Modelos[(string)cmbFabricante.SelectedItem].ToArray<object>());
            };
            foreach (string impressora in PrinterSettings.InstalledPrinters)
                cmbImpressora.Items.Add(impressora);
            // Enum.GetValues yields boxed enum values, so SelectedItem later holds the value
            // itself and Salvar casts it straight back.
            foreach (var porta in Enum.GetValues(typeof(EnumInterfaceDeComunicacao)))
                cmbComunicacao.Items.Add(porta);

            var linha = 15;
            foreach (var campo in new[] { Tuple.Create("Fabricante", cmbFabricante), Tuple.Create("Modelo", cmbModelo), Tuple.Create("Impressora", cmbImpressora), Tuple.Create("Comunicação", cmbComunicacao) })
            {
                Controls.Add(new Label { Text = campo.Item1, Left = 15, Top = linha + 3, Width = 100 });
                campo.Item2.SetBounds(120, linha, 310, 24);
                Controls.Add(campo.Item2);
                linha += 30;
            }
            var btnSalvar = new Button { Text = "Salvar" };
            var btnCancelar = new Button { Text = "Cancelar" };
            btnSalvar.SetBounds(240, linha + 5, 90, 28);
            btnCancelar.SetBounds(340, linha + 5, 90, 28);
            btnSalvar.Click += (s, e) => { Salvar(); Close(); };
            btnCancelar.Click += (s, e) => Close();
            Controls.Add(btnSalvar);
            Controls.Add(btnCancelar);
            CancelButton = btnCancelar;
            Carregar();
        }

        public void Carregar()
        {
            _impressora = _impressoraPdvService.ObterImpressora();
            // With no stored printer, the boxes show the Nenhuma maker and empty text.
            var impressora = _impressora ?? new Impressora { NomeFabricante = "Nenhuma" };
            // An unknown or null maker name falls back to Nenhuma, since an item missing from the
            // list would not be selected.
            cmbFabricante.SelectedItem = Modelos.ContainsKey(impressora.NomeFabricante ?? "") ? impressora.NomeFabricante : "Nenhuma";
            // Set after the maker, because selecting the maker refills the model list.
            cmbModelo.Text = impressora.ModeloImpressora;
            cmbImpressora.Text = impressora.NomeImpressora;
            cmbComunicacao.SelectedItem = impressora.Comunicacao;
        }

        /// <summary>The printer is written once and changed in place afterwards.</summary>
        public void Salvar()
        {
            var impressora = _impressora ?? new Impressora();
            impressora.NomeFabricante = (string)cmbFabricante.SelectedItem;
            impressora.ModeloImpressora = cmbModelo.Text.Trim();
            impressora.NomeImpressora = cmbImpressora.Text.Trim();
            // The cast needs a selected communication, because SelectedItem holds the boxed enum
            // value added in the constructor.
            impressora.Comunicacao = (EnumInterfaceDeComunicacao)cmbComunicacao.SelectedItem;
            impressora.Ativo = true;
            if (_impressora == null)
                _impressoraPdvService.Incluir(impressora);
            else
                _impressoraPdvService.Alterar(impressora);
            // Reloading reads the printer back into _impressora, which decides between Incluir and
            // Alterar on the next call.
            Carregar();
        }
    }
}
