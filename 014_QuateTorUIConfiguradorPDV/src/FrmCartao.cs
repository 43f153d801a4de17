/*
 * Edits card records in a form. The constructor fills the card-type and acquirer combos and the
 * grid from the two services. Selecting a grid row copies its cells into a Cartao and then into
 * the edit fields. Salvar builds a Cartao back from those fields and sends it to the card service.
 * The fields are filled only from the grid, so its column order and cell formats must match what
 * SelecionaCartaoNoGrid parses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.FluxosCaixa;
using QuateTor.Domain.Interfaces.Services.Pdvs;

namespace QuateTor.UI.ConfiguradorPDV
{
    public partial class FrmCartao : Form
    {
        private readonly ICartaoService _cartaoService;
        private readonly ICredenciadoraCartaoService _credenciadoraCartaoService;

        public FrmCartao(ICartaoService cartaoService, ICredenciadoraCartaoService credenciadoraCartaoService)
        {
            _cartaoService = cartaoService;
            _credenciadoraCartaoService = credenciadoraCartaoService;

            // Controls must exist before the fill methods touch them, and the services are
            // assigned first because the fills call them.
            InitializeComponent();
            PreencerTipoCartao();
            PreencherCredenciadoraCartao();
            PreencherGrid();
        }

        public void PreencerTipoCartao()
        {
            // The combo lists enum names, so its Text parses back with Enum.TryParse in Salvar.
            cmbTipoCartao.DataSource = Enum.GetNames(typeof(EnumTipoCartao));
        }

        public void PreencherCredenciadoraCartao()
        {
            cmbCredenciadoraCartao.DisplayMember = "ToString()";
            // SelectedValue then holds CredenciadoraCartaoId, which PreencherTela sets to pick the
            // matching item.
            cmbCredenciadoraCartao.ValueMember = "CredenciadoraCartaoId";
            cmbCredenciadoraCartao.DataSource = _credenciadoraCartaoService.ObterTodos();
        }

        public void PreencherTela(Cartao cartao)
        {
            txtCartaoId.Value = cartao.CartaoId;
            txtEmpresaId.Value = cartao.EmpresaId;
            txtDescricao.Text = cartao.Descricao;
            cmbTipoCartao.Text = cartao.TipoCartao.ToString();
            cmbCredenciadoraCartao.SelectedValue = cartao.CredenciadoraCartao.CredenciadoraCartaoId;
            ckbAtivo.Checked = cartao.Ativo;
        }

        public void PreencherGrid()
        {
            IEnumerable<Cartao> cartoes = _cartaoService.ObterTodos();

            // Clearing first keeps a reload after saving from duplicating rows.
            dgvCartoes.Rows.Clear();

            foreach (Cartao item in cartoes)
            {
                // Held true while rows are added so SelecionaCartaoNoGrid ignores selection
                // changes raised mid-fill; it is reset to false after the loop.
                dgvCartoes.AllowUserToAddRows = true;
                dgvCartoes.ReadOnly = false;

                // Values go in column order; Ativo is written as "Ativo" or "Inativo" text, which
                // SelecionaCartaoNoGrid compares back to a bool.
                dgvCartoes.Rows.Add(
                    item.CartaoId,
                    item.EmpresaId,
                    item.Descricao,
                    item.TipoCartao,
                    item.CredenciadoraCartao.CredenciadoraCartaoId,
                    (((item.Ativo) ? "Ativo" : "Inativo")).ToString()
                );
            }

            dgvCartoes.AllowUserToAddRows = false;
        }

        public void SelecionaCartaoNoGrid()
        {
            // The grid can be empty, or still being filled (new-row entry stays on until
            // PreencherGrid has listed the cards; Mono raises the selection change for rows whose
            // values are not set yet), so there is nothing to read yet.
            if (dgvCartoes.Rows.Count < 1 || dgvCartoes.AllowUserToAddRows || dgvCartoes.CurrentRow == null)
            {
                return;
            }

            EnumTipoCartao tipoCartao;
            Cartao cartao = new Cartao();
            cartao.CartaoId = int.Parse(dgvCartoes.CurrentRow.Cells["col_cartao_id"].Value.ToString());
            cartao.EmpresaId = int.Parse(dgvCartoes.CurrentRow.Cells["col_empresa_id"].Value.ToString());
            cartao.Descricao = dgvCartoes.CurrentRow.Cells["col_descricao"].Value.ToString();
            // The cell holds the enum value, whose ToString is its name; if parsing fails
            // tipoCartao stays at the enum's default.
            Enum.TryParse(dgvCartoes.CurrentRow.Cells["col_tipo_cartao"].Value.ToString(), out tipoCartao);
            cartao.TipoCartao = tipoCartao;
            cartao.CredenciadoraCartao.CredenciadoraCartaoId = dgvCartoes.CurrentRow.Cells["col_credenciadora_cartao_id"].Value.ToString();
            cartao.Ativo = (dgvCartoes.CurrentRow.Cells["col_ativo"].Value.ToString().Equals("Ativo") ? 1 : 0) == 1;

            PreencherTela(cartao);
        }

        public void Salvar()
        {
            EnumTipoCartao tipoCartao;
            Cartao cartao = new Cartao();
            cartao.CartaoId = txtCartaoId.Value;
            cartao.EmpresaId = txtEmpresaId.Value;
            cartao.Descricao = txtDescricao.Text;
            Enum.TryParse(cmbTipoCartao.Text, out tipoCartao);
            cartao.TipoCartao = tipoCartao;
            // The cast expects the combo's items to be the CredenciadoraCartao objects bound in
            // PreencherCredenciadoraCartao.
            cartao.CredenciadoraCartao = (CredenciadoraCartao)cmbCredenciadoraCartao.SelectedItem;
            cartao.Ativo = ckbAtivo.Checked;

            // Only existing cards are updated: with no row picked txtCartaoId keeps its designer
            // value 0, so nothing is saved and no message appears.
            if (cartao.CartaoId > 0)
            {
                _cartaoService.Alterar(cartao);
                PreencherGrid();
                MessageBox.Show("Salvo com sucesso!");
            }
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            Salvar();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgvCartoes_SelectionChanged(object sender, EventArgs e)
        {
            SelecionaCartaoNoGrid();
        }
    }
}
