/*
 * Builds a credit-card payment for the amount passed in, from one of the company's active credit
 * card accounts and an instalment count. Choosing a card in the combo box sets the instalment
 * limit. Enter runs Confirmar, which fills the payment that ObterPagamentoCartaoCliente returns.
 * Escape leaves it as the empty instance created with the form.
 */
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.FluxosCaixa.Pagamentos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Bancarios;
using QuateTor.Infra.CrossCutting.IoC;

namespace QuateTor.UI.PDV
{
    /// <summary>
    /// A credit card payment: the company's credit card account (from the ERP) and the number of
    /// instalments, up to what the card allows. [Esc] leaves a payment of value 0, which is not
    /// recorded.
    /// </summary>
    public class FrmPagamentoCartaoClienteParcelas : Form
    {
        private readonly decimal _valor;
        public readonly ComboBox cmbCartao = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 120, Top = 15, Width = 260 };
        /// <summary>
        /// Maximum starts at 1 and is raised by the card selection handler.
        /// </summary>
        public readonly NumericUpDown nudParcelas = new NumericUpDown { Left = 120, Top = 45, Width = 80, Minimum = 1, Maximum = 1 };
        private PagamentoCartaoCliente _pagamento = new PagamentoCartaoCliente();

        public FrmPagamentoCartaoClienteParcelas(Empresa empresa, decimal valor)
        {
            _valor = valor;
            Text = string.Format("Cartão de crédito - {0:C}", valor);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 410;
            Height = 160;
            KeyPreview = true;
            cmbCartao.DisplayMember = "Descricao";
            // Only accounts of type CreditoTodos are offered. ToArray<object> is needed because
            // Items.AddRange takes objects, and DisplayMember shows each account's Descricao.
            cmbCartao.Items.AddRange(CompositionRoot.Resolve<ICartaoClienteService>().ObterTodosAtivosPorEmpresa(empresa.EmpresaId).Where(x => x.TipoCartao == EnumCartaoClienteTipoCartao.CreditoTodos).ToArray<object>());
            // Wired before the first selection below, so selecting index 0 already sets the limit
            // for the first card. Math.Max keeps the limit at 1 or more when a card allows 0
            // instalments. Lowering Maximum below the current value pulls the value down to the
            // new maximum.
            cmbCartao.SelectedIndexChanged += (s, e) => nudParcelas.Maximum = System.Math.Max(1, ((CartaoCliente)cmbCartao.SelectedItem).QuantidadeParcelasLiberadas);
            if (cmbCartao.Items.Count > 0)
                cmbCartao.SelectedIndex = 0;
            Controls.Add(new Label { Text = "Cartão", Left = 15, Top = 18, Width = 100 });
            Controls.Add(new Label { Text = "Parcelas", Left = 15, Top = 48, Width = 100 });
            Controls.Add(new Label { Text = "[Enter] Confirma [ESC] Sair", Left = 15, Top = 85, Width = 360 });
            Controls.AddRange(new Control[] { cmbCartao, nudParcelas });
            KeyDown += (s, e) =>
            {
                // With no card in the list, Confirmar fails and Enter leaves the form open; only
                // Escape closes it then.
                if (e.KeyCode == Keys.Enter && Confirmar())
                    Close();
                else if (e.KeyCode == Keys.Escape)
                    Close();
            };
        }

        public bool Confirmar()
        {
            if (!(cmbCartao.SelectedItem is CartaoCliente cartao))
                return false;
            // The whole amount goes into one payment. QuantidadeParcelas only records the count;
            // no split is made here.
            _pagamento = new PagamentoCartaoCliente { CartaoCliente = cartao, QuantidadeParcelas = (int)nudParcelas.Value, Valor = _valor, Ativo = true };
            return true;
        }

        public PagamentoCartaoCliente ObterPagamentoCartaoCliente()
        {
            return _pagamento;
        }
    }
}
