/*
 * Runs the payment step of a point-of-sale sale: it lists the payment methods, takes a method id
 * and an amount, records each payment through the payment service, and shows the paid rows, the
 * remaining balance and the change. Control passes between the method id box, the amount box, the
 * payments grid and the form itself. The boolean fields _jaPodeFinalizarVenda, _emExclusaoGeral,
 * _emExclusaoUnitario and _excluirDesconto decide what Enter, Escape and the function keys do at
 * each point. Payments, discounts and surcharges all change the shared _venda object, which the
 * caller can read back through ObterVendaComPagamentos and VendaFinalizada.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using System.IO;
using System.Windows.Forms;
using SelbeMexComponentes;
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Entities.FluxosCaixa.Pagamentos;
using QuateTor.Domain.Enums;

namespace QuateTor.UI.PDV
{
    public partial class FrmPagamento : Form
    {
        private readonly IVendaService _vendaService;
        private readonly IPagamentoService _pagamentoService;
        private readonly ICartaoService _cartaoService;
        /// <summary>
        /// PreencheFormasPagamento replaces this with the filtered list, so SelecionaFormaPagamento
        /// can only find methods that the list box actually shows.
        /// </summary>
        private IEnumerable<FormaPagamento> _formasPagamento;
        private readonly IEnumerable<Cartao> _cartoes;
        private readonly Venda _venda;
        /// <summary>
        /// Set by SelecionaFormaPagamento. It stays null until a listed id is entered, and
        /// IncluirPagamento and the amount box handler both read it.
        /// </summary>
        private FormaPagamento _formaPagamentnoSelecionada;
        /// <summary>
        /// True once the sale counts as fully paid. While it is true, Enter on the form finalizes
        /// the sale and Escape asks to delete every payment.
        /// </summary>
        private bool _jaPodeFinalizarVenda;
        private bool _vendaFinalizada;
        /// <summary>
        /// Set while the "delete all payments" prompt is showing. Enter then confirms through
        /// FinalizaExclusao, and Escape clears it and returns to the previous step.
        /// </summary>
        private bool _emExclusaoGeral;
        /// <summary>
        /// Set by F6 before the grid gets focus. Only while it is set do grid selection changes
        /// show the row, and only then does Enter in the grid delete it.
        /// </summary>
        private bool _emExclusaoUnitario;
        /// <summary>
        /// Armed by F8 in the method id box. The next key that no earlier branch catches confirms
        /// the removal, and Escape cancels it.
        /// </summary>
        private bool _excluirDesconto;
        /// <summary>
        /// Gross sum of the active items, taken once in the constructor. Discount, surcharge and
        /// other values are applied on top of it in ObterValorDoTroco, not folded into it.
        /// </summary>
        private decimal _valorTotalVenda;
        private FrmPagamentoCartao frmPagamentoCartao;
        /// <summary>
        /// Card acquirer id for method 3 or 4. It is reset on each new selection and copied into
        /// every payment created afterwards.
        /// </summary>
        private string credenciadoraCartaoIdSelecionado = string.Empty;


        /// <summary>
        /// Builds the screen from the sale. When the sale already has payments it resumes them, and
        /// it can jump straight to the fully-paid confirmation. Otherwise it shows a fresh screen
        /// with the id box focused.
        /// </summary>
        public FrmPagamento(   IPagamentoService pagamentoService
                             , IEnumerable<FormaPagamento> formasPagamento
                             , Venda venda
                             , IVendaService vendaService
                             , ICartaoService cartaoService
                             , IEnumerable<Cartao> cartoes)
        {

            _venda = venda;
            // remover aqui todos os itens substituidos 
            _venda.Itens = _venda.Itens.ToList().FindAll(x => x.Ativo == true);
            // Taken after inactive items are dropped, so replaced items do not count toward the
            // total shown or the change calculation.
            _valorTotalVenda = venda.ObterSomaDoValorBrutoDosItens();
            _pagamentoService = pagamentoService;
            _formasPagamento = formasPagamento;
            _cartoes = cartoes;
            _vendaService = vendaService;
            _cartaoService = cartaoService;            
            // Must come before the display calls below, because they write to labels that this
            // call creates.
            InitializeComponent();
            VisualizarValorDesconto();
            PreencheFormasPagamento();
            credenciadoraCartaoIdSelecionado = string.Empty;

            // A sale that already has payments is redrawn with its grid rows and remaining balance
            // instead of starting clean.
            if (venda.Pagamentos.Count() > 0)
            {   
                PreencheTelaPagamentoAberto();
            }
            else
            {
               PreencheTela();
               FuncaoFormaPagamentoId();
            }

            if (_venda.ValorDesconto > 0)
            {
                VisualizarValorDesconto();
            }

            // Ends with the grid disabled and unselected, so keys reach the input boxes rather
            // than the grid.
            BloqueiaGrid();
        }

        private void VendaFinalizadaComSucesso()
        {
            string caminho = Path.GetFullPath(this.ptxPagamento.ImageLocation);
        }

        private void MensagemEscolhaFormaDePagamentoDesejada()
        {
            EscreveDescricao("Digite a Forma de Pagamento Desejada.", "[Enter] Confirmar [ESC] Sair");
        }

        /// <summary>
        /// IncluirPagamento builds one payment from the selected method and the current amount box
        /// value, persists it through the service, and then adds it to the sale and the grid. The
        /// change is computed before the payment joins _venda.Pagamentos, so the new payment is not
        /// counted as already paid. Example: informed 50 with change 10 gives ValorPago 40.
        /// </summary>
        private void IncluirPagamento(Cheque cheque = null, PagamentoCartaoCliente pagamentoCartaoCliente = null , DateTime? dataVencimento = null)
        {
            var pagamento = new Pagamento();
            pagamento.Venda = _venda;
            pagamento.DataHora = DateTime.Now;
            pagamento.FormaPagamento = _formaPagamentnoSelecionada;
            pagamento.Operador = _venda.Operador;
            pagamento.Status = EnumPagamentoStatus.Incluido;
            pagamento.ValorInformado = txtValorPago.Value;
            pagamento.ValorTroco = ObterValorDoTroco(txtValorPago.Value);
            pagamento.ValorPago = pagamento.ValorInformado - pagamento.ValorTroco;
            pagamento.DataVencimento = dataVencimento;
            pagamento.CredenciadoraCartao.CredenciadoraCartaoId = credenciadoraCartaoIdSelecionado;
            if (cheque != null)
            {
                pagamento.Cheque = cheque;
            }
            if (pagamentoCartaoCliente != null)
            {
                pagamento.PagamentoCartaoCliente = pagamentoCartaoCliente;
            }
      



            lblTroco.Text = pagamento.ValorTroco.ToString("C2");
            // The sale and the grid keep the instance the service returns, not the one built
            // above.
            pagamento = _pagamentoService.Incluir(pagamento);
            _venda.Pagamentos.Add(pagamento);
            IncluirPagamentoGrid(pagamento);
        }

        public Venda ObterVendaComPagamentos()
        {
            return _venda;
        }


        /// <summary>
        /// An id above zero deletes only that payment. Zero, the default, deletes every payment
        /// through the service and leaves the sale with an empty list. Afterwards the grid, the
        /// balance and the change label are redrawn, and the paid state is asked again to choose
        /// where focus goes.
        /// </summary>
        public void Excluir(long pagamentoId = 0)
        {
            var pagamentosParaExclusao = new List<Pagamento>();
            _emExclusaoGeral = false;
            _emExclusaoUnitario = false;

            if (pagamentoId > 0)
            {
                var pagamento = _venda.Pagamentos.FirstOrDefault(x => x.PagamentoId == pagamentoId);
                pagamentosParaExclusao.Add(pagamento);
                _pagamentoService.Excluir(pagamentosParaExclusao);
                _venda.Pagamentos.Remove(pagamento);
            }
            else
            {
                _pagamentoService.Excluir(_venda.Pagamentos);
                // The empty list created at the top is reused here as the sale's new, empty
                // payment list.
                _venda.Pagamentos = pagamentosParaExclusao;
            }

            PreenchePagamentoDaVenda();
            BloqueiaGrid();
            AtualizaValorRestante();
            lblTroco.Text = 0.ToString("C2");
            // The flag is recomputed after the deletion, so removing a payment from a fully paid
            // sale usually returns the operator to method entry.
            _jaPodeFinalizarVenda = _vendaService.VendaFoiTotalmentePaga(_venda);

            if (_jaPodeFinalizarVenda)
            {
                txtFormaPagamentoId.Focus();
            }
            else
            {
                FuncaoFormaPagamentoId();
            }

        }


        private void Fechar()
        {
            this.Close();
        }

        public void VisualizarValorDesconto()
        {
            // The label shows the sum of the item discounts, not _venda.ValorDesconto. When that
            // sum is zero the label is blank.
            var valorDesconto = _venda.ObterSomaDosDescontosDosItens();
            lblDesconto.Text = valorDesconto > 0 ? "Desconto: " + string.Format("{0}", valorDesconto.ToString("C2")) : "";
        }

        /// <summary>
        /// DefinirDesconto opens the discount dialog with the item sum and the company's
        /// calculation rule. A positive result goes to the service, which spreads it over the
        /// items. Validation errors and exceptions appear on the description labels instead of
        /// propagating.
        /// </summary>
        public void DefinirDesconto()
        {
            // A sale that came from orders cannot take a discount when this setting equals 2. The
            // message stays for three seconds, and then the previous two description lines come
            // back.
            if (_venda.Pedidos.Count() > 0 && (FrmFrenteCaixaGenerico.ConfigUsarLiberarAlterarVendaDePDV.CampoNumerico == 2))
            {
                var desc1 = lblDescricao1.Text;
                var desc2 = lblDescricao2.Text;

                EscreveDescricao("Venda por pedido não liberado desconto!", "");
                // The UI thread blocks here. The Refresh calls inside EscreveDescricao are what
                // let the message appear before the pause.
                System.Threading.Thread.Sleep(3000);
                EscreveDescricao(desc1, desc2);
                return;
            }
            var frm = new FrmPagamentoDesconto(_venda.ObterSomaDoValorItem(), _venda.Empresa.Configuracao.RegraCalculo);
            frm.ShowDialog();
            var valorDesconto = frm.OberterValorDesconto();

            if (valorDesconto > 0)
            {
                try
                {
                    // Only the item list is copied back from the service's result. The validity
                    // check below reads _venda's own ValidationResult.
                    _venda.Itens =  _vendaService.DefinirDesconto(_venda, valorDesconto).Itens;

                    if (_venda.ValidationResult.IsValid)
                    {                        
                        VisualizarValorDesconto();
                        AtualizaValorRestante();
                    }
                    else
                    {
                        EscreveDescricao(_venda.ValidationResult.Erros.FirstOrDefault().Message, "");
                    }


                }
                catch (Exception ex)
                {
                    EscreveDescricao(ex.Message, "");
                }
            }
        }

        public void ExcluirDesconto()
        {
            // ExcluirDesconto zeroes the discount on the entity and through the service. It then
            // disarms the F8 state and refreshes the discount label and the balance.
            _excluirDesconto = false;
            _venda.DefinirValorDesconto(0);
            _vendaService.DefinirDesconto(_venda, 0);
            VisualizarValorDesconto();
            AtualizaValorRestante();
            MensagemEscolhaFormaDePagamentoDesejada();
        }


        public void ExcluirAcrescimo()
        {
            // ExcluirAcrescimo clears the shared discount label before zeroing the surcharge both
            // on the entity and through the service.
            this.lblDesconto.Text = string.Empty;
            _venda.DefinirValorAcrescimo(0);

            _vendaService.DefinirAcrescimo(_venda, 0);

            AtualizaValorRestante();
        }

        /// <summary>
        /// Methods 3 and 4 are left out when both financial settings equal 1 and the customer-card
        /// screen is off. Every other method is kept. Each entry is shown with a two-digit id, so
        /// id 3 with description X appears as "03 - X".
        /// </summary>
        private void PreencheFormasPagamento()
        {
            var novoListDeFormaPagamento = new List<FormaPagamento>();
            ltbFormasPgto.Items.Clear();
            foreach (var formaPagamento in _formasPagamento)
            {
                if (
                    !(FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro.CampoNumerico == 1 &&
                      FrmFrenteCaixaGenerico.ConfigSincronizarFinanceiro.CampoNumerico == 1 &&
                      !FrmFrenteCaixaGenerico.visualizarTelaDeCartaoClienteNoPagamento &&
                      (formaPagamento.FormaPagamentoId == 3 || formaPagamento.FormaPagamentoId == 4))
                    )
                {
                    novoListDeFormaPagamento.Add(formaPagamento);
                    ltbFormasPgto.Items.Add(formaPagamento.FormaPagamentoId.ToString("00") + " - " + formaPagamento.Descricao);
                }

            }

            // Lookups are then limited to this list, so typing a hidden id gives "not found".
            _formasPagamento = novoListDeFormaPagamento;
        }


        private void FinalizaVenda()
        {
            // Finalizing marks every payment of the sale through the service by the sale id, and
            // then records locally that the sale is done for VendaFinalizada.
            _pagamentoService.DefinirStatusParaFinalizadoPorVendaId(_venda.VendaId);
            _vendaFinalizada = true;
        }

        public bool VendaFinalizada()
        {
            return _vendaFinalizada;
        }


        private void LimpaTela()
        {
            lblValorVenda.Text = string.Empty;
            lblFormaPagamentoDescricao.Text = string.Empty;
            lblRestante.Text = string.Empty;
            lblTroco.Text = string.Empty;
        }


        /// <summary>
        /// ObterValorReatante asks the service for the amount still needed to settle the sale. Both
        /// the balance label and the amount limits in VerificaTipoAlteracaoValor use it.
        /// </summary>
        public decimal ObterValorReatante()
        {
            var restante = _pagamentoService.ObterValorParaLiquidacaoTotal(_venda);
            return restante;
        }

        private void AtualizaValorRestante()
        {
            lblRestante.Text = ObterValorReatante().ToString("C");
        }

        /// <summary>
        /// The amount still due is built locally: the total minus the discount, plus the surcharge
        /// and the other value, minus the net of all earlier payments (informed minus change).
        /// Example: total 100, discount 10, earlier net 50 gives 40. The service then gets 40 and
        /// the typed amount.
        /// </summary>
        private decimal ObterValorDoTroco(decimal valorPago)
        {
            var valorLiquidoJaPagoNestaVenda = _venda.Pagamentos.Sum(x => (x.ValorInformado - x.ValorTroco));
            var valorLiquidoParaPagamento = ((_valorTotalVenda - _venda.ValorDesconto) + _venda.ValorAcrescimo + _venda.ValorOutro) - valorLiquidoJaPagoNestaVenda; 

            return _pagamentoService.ObterValorDoTroco(valorLiquidoParaPagamento, valorPago);
        }

        private void PreencheTela()
        {
            LimpaTela();
            lblValorVenda.Text = _valorTotalVenda.ToString("C");
            MensagemEscolhaFormaDePagamentoDesejada();
            AtualizaValorRestante();
        }

        /// <summary>
        /// When earlier payments already cover the sale, this goes straight to the finalize prompt
        /// and skips method entry.
        /// </summary>
        private void PreencheTelaPagamentoAberto()
        {
            PreencheTela();
            PreenchePagamentoDaVenda();
            AtualizaValorRestante();
            _jaPodeFinalizarVenda = _vendaService.VendaFoiTotalmentePaga(_venda);

            if (_jaPodeFinalizarVenda)
            {
                ConfirmaLiquidacaoTotal();
            }
            else
            {
                MensagemEscolhaFormaDePagamentoDesejada();
                FuncaoFormaPagamentoId();
            }
        }


        /// <summary>
        /// PreenchePagamentoDaVenda rebuilds the grid from the sale's payment list, so the grid
        /// always mirrors _venda.Pagamentos after this call.
        /// </summary>
        public void PreenchePagamentoDaVenda()
        {
            dgvPagamentosEfetuados.Rows.Clear();

            foreach (var pagamento in _venda.Pagamentos)
            {
                IncluirPagamentoGrid(pagamento);

            }
        }

        /// <summary>
        /// The second argument must not be null, because it is trimmed. When it is blank, a first
        /// line longer than 53 characters wraps: a 60-character text puts characters 0–52 on line
        /// one and the trimmed rest on line two.
        /// </summary>
        private void EscreveDescricao(string descricao1, string descricao2 = "")
        {
            lblDescricao1.Text = string.Empty;
            lblDescricao2.Text = string.Empty;

            if (string.IsNullOrEmpty(descricao2.Trim()))
            {
                if (descricao1.Length > 53)
                {
                    lblDescricao1.Text = descricao1.Substring(0, 53);
                    lblDescricao2.Text = descricao1.Substring(53).TrimStart();
                }
                else
                {
                    lblDescricao1.Text = descricao1;
                }
            }
            else
            {
                lblDescricao1.Text = descricao1;
                lblDescricao2.Text = descricao2;
            }

            // Forces an immediate repaint, so the text shows even when the UI thread blocks right
            // after, as it does in DefinirDesconto.
            lblDescricao1.Refresh();
            lblDescricao2.Refresh();
        }


        /// <summary>
        /// ObterCredenciadoraCartaoId picks the cards whose TipoCartao hash code equals the method
        /// id. With no match it shows a message and returns empty. With exactly one it returns that
        /// card's acquirer id. With several it opens a picker dialog and returns the chosen card's
        /// id, or empty.
        /// </summary>
        public string ObterCredenciadoraCartaoId(int formaPagamentoId)
        {
            IEnumerable<Cartao> cartoesPorFormaPagamento = _cartoes.Where(x => x.TipoCartao.GetHashCode() == formaPagamentoId);

            // mostra msg se não existir nenhuma credenciadora
            if (cartoesPorFormaPagamento.Count() == 0)
            {
                EscreveDescricao("Não existe Cartão de Crédito cadastrado", "para essa forma de pagamento.");
                return string.Empty;
            }

            if (cartoesPorFormaPagamento.Count() == 1)
            {
                return cartoesPorFormaPagamento.FirstOrDefault().CredenciadoraCartao.CredenciadoraCartaoId;
            }

            if (cartoesPorFormaPagamento.Count() > 1)
            {
                frmPagamentoCartao = new FrmPagamentoCartao(cartoesPorFormaPagamento);

                frmPagamentoCartao.ShowDialog();

                if (!string.IsNullOrEmpty(frmPagamentoCartao.cartaoSelecionado.CredenciadoraCartao.CredenciadoraCartaoId))
                {
                    return frmPagamentoCartao.cartaoSelecionado.CredenciadoraCartao.CredenciadoraCartaoId;
                }
                else
                {
                    return string.Empty;
                }

            }

            return string.Empty;
        }


        private void SelecionaFormaPagamento()
        {
            credenciadoraCartaoIdSelecionado = string.Empty;
            // The lookup runs against the filtered list. A null result means the id is not
            // offered.
            _formaPagamentnoSelecionada = _formasPagamento.FirstOrDefault(x => x.FormaPagamentoId == txtFormaPagamentoId.Value);

            // The acquirer is asked for before the null check, so a card method triggers the card
            // lookup or picker even when it is not in the list.
            if (txtFormaPagamentoId.Value == 3 || txtFormaPagamentoId.Value == 4)
            {
                credenciadoraCartaoIdSelecionado = ObterCredenciadoraCartaoId(txtFormaPagamentoId.Value);
            }

            if (_formaPagamentnoSelecionada != null)
            {

                EscreveDescricao(string.Empty, string.Empty);
                lblFormaPagamentoDescricao.Text = _formaPagamentnoSelecionada.Descricao;
                txtFormaPagamentoId.Enabled = false;
                // The amount box starts filled with the whole remaining balance, so Enter alone
                // settles the sale with this method.
                txtValorPago.Text = _pagamentoService.ObterValorParaLiquidacaoTotal(_venda).ToString("N");
                FuncaoValorPago();
                EscreveDescricao("[ESC] Cancela", "");
            }
            else
            {
                lblFormaPagamentoDescricao.Text = string.Empty;
                EscreveDescricao("Forma de Pagamento não Localizada !", "");
                txtFormaPagamentoId.SelectAll();
            }
        }


        /// <summary>
        /// VerificaTipoAlteracaoValor checks the typed amount against the method's rule. A
        /// restrictive method allows at most the remaining balance: remaining 30 and typed 35 is
        /// rejected and the box is reset to 30. The exact-value rule allows only the balance
        /// itself. Any other rule always passes. A false result leaves the amount box refilled and
        /// no payment added.
        /// </summary>
        public bool VerificaTipoAlteracaoValor(EnumFormaPagamentoTipoAlteracaoValor tipoAlteracaoValor, decimal valorPago)
        {
            var restante = ObterValorReatante();
            
            if (tipoAlteracaoValor == EnumFormaPagamentoTipoAlteracaoValor.Restritivo)
            {

                if (valorPago <= restante)
                    return true;
                
                EscreveDescricao("Valor não pode ser maior que valor restante.", "");
                txtValorPago.Text = restante.ToString("N2");
                return false;
            }


            if (tipoAlteracaoValor == EnumFormaPagamentoTipoAlteracaoValor.ParaExatamenteOValorRestante)
            {
                if (valorPago == restante)
                    return true;
                                
                EscreveDescricao("Valor não pode ser alterado.", "");
                txtValorPago.Text = restante.ToString("N2");
                return false;
            }

            return true;
        }

        /// <summary>
        /// FuncaoFormaPagamentoId returns input to the method id box: it enables and clears the
        /// box, blanks the method name and focuses it.
        /// </summary>
        private void FuncaoFormaPagamentoId()
        {
            txtFormaPagamentoId.Enabled = true;
            txtFormaPagamentoId.Text = string.Empty;
            lblFormaPagamentoDescricao.Text = string.Empty;
            txtFormaPagamentoId.Focus();
        }

        /// <summary>
        /// FuncaoValorPago enables the amount box and selects its text, so the first typed digit
        /// replaces the pre-filled balance.
        /// </summary>
        private void FuncaoValorPago()
        {
            txtValorPago.Enabled = true;
            txtValorPago.Focus();
            txtValorPago.SelectAll();
        }


        public void ConfirmaExclusaoDePagamentos()
        {
            _emExclusaoGeral = true;
            EscreveDescricao("Confirma Exclusão de Todos Pagamentos Efetuados ?", "[Enter] Confirmar [ESC] Cancelar");
        }


        /// <summary>
        /// FinalizaExclusao deletes every payment and then closes the form, so the sale comes back
        /// with no payments and VendaFinalizada stays false.
        /// </summary>
        public void FinalizaExclusao()
        {
            _emExclusaoGeral = false;
            Excluir();
            this.Close();
        }


        public void VisualizarPagamentoSelecionado(Pagamento pagamento)
        {
            EscreveDescricao("Exclusão do Pagamento: " + pagamento.FormaPagamento.Descricao + "  " + pagamento.ValorInformado.ToString("C2"), "[Enter] Confirmar [ESC] Cancelar");
        }


        /// <summary>
        /// The method box is disabled after taking focus, and the form takes the keys. Enter then
        /// means "finalize" and Escape means "delete all" in the form's key handler.
        /// </summary>
        public void ConfirmaLiquidacaoTotal()
        {
            _jaPodeFinalizarVenda = true;
            EscreveDescricao("Venda Totalmente Liquidada !", "[Enter] Finaliza  [ESC] Cancela");
            txtFormaPagamentoId.Focus();
            txtFormaPagamentoId.Enabled = false;
            // Under Mono a disabled box keeps the keyboard focus and its own key handler.
            Focus();
        }



        /// <summary>
        /// Row values follow the column order: payment id, method id, description, informed value.
        /// The last column shows the value in currency format.
        /// </summary>
        private void IncluirPagamentoGrid(Pagamento pagamento)
        {
            dgvPagamentosEfetuados.AllowUserToAddRows = true;
            dgvPagamentosEfetuados.ReadOnly = false;
            dgvPagamentosEfetuados.Rows.Add(new object[] { pagamento.PagamentoId,
                                                           pagamento.FormaPagamento.FormaPagamentoId,
                                                           pagamento.FormaPagamento.Descricao,
                                                           pagamento.ValorInformado});

            dgvPagamentosEfetuados.AllowUserToAddRows = false;
            BloqueiaGrid();
        }


        /// <summary>
        /// BloqueiaGrid is called after every grid change, so the grid stays disabled and
        /// unselected outside F6 mode.
        /// </summary>
        public void BloqueiaGrid()
        {
            this.dgvPagamentosEfetuados.Enabled = false;
            dgvPagamentosEfetuados.ClearSelection();
        }


        /// <summary>
        /// FocusGrid needs at least one row because it selects row 0. Both F6 branches check the
        /// row count before calling it.
        /// </summary>
        public void FocusGrid()
        {
            dgvPagamentosEfetuados.Enabled = true;
            dgvPagamentosEfetuados.Rows[0].Selected = true;
            SelecioneGridItem();
            dgvPagamentosEfetuados.Focus();
        }


        /// <summary>
        /// SelecioneGridItem rebuilds a partial payment from the current row, with only the id,
        /// description and informed value. It returns null when the grid is empty or the first cell
        /// is empty. The values are parsed from their string form in the current culture.
        /// </summary>
        public Pagamento SelecioneGridItem()
        {
            if (dgvPagamentosEfetuados.Rows.Count <= 0)
            {
                return null;
            }

            if (dgvPagamentosEfetuados.CurrentRow.Cells[0].Value == null)
            {
                return null;
            }

            var pagamento = new Pagamento
            {
                PagamentoId = long.Parse(dgvPagamentosEfetuados.CurrentRow.Cells["col_id_pagamento"].Value.ToString()),
                FormaPagamento = new FormaPagamento { Descricao = dgvPagamentosEfetuados.CurrentRow.Cells["col_desc_forma_pgto"].Value.ToString() },
                ValorInformado = decimal.Parse(dgvPagamentosEfetuados.CurrentRow.Cells["col_valor_pago"].Value.ToString())
            };

            return pagamento;
        }

        /// <summary>
        /// This handler matters only when the form itself holds focus, as after
        /// ConfirmaLiquidacaoTotal. Branch order matters, because Return and Escape are tested with
        /// the finalize and delete-all flags in combination.
        /// </summary>
        private void FrmPagamento_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && _jaPodeFinalizarVenda && _emExclusaoGeral == false)
            {
                FinalizaVenda();
                Fechar();
            }
            else if (e.KeyCode == Keys.Return && _jaPodeFinalizarVenda && _emExclusaoGeral)
            {
                FinalizaExclusao();
            }
            else if (e.KeyCode == Keys.F6 && dgvPagamentosEfetuados.Rows.Count > 0)
            {
                _emExclusaoUnitario = true;
                FocusGrid();

            }
            else if (e.KeyCode == Keys.F5 && dgvPagamentosEfetuados.Rows.Count > 0)
            {
                ConfirmaExclusaoDePagamentos();
            }
            else if (e.KeyCode == Keys.Escape && _jaPodeFinalizarVenda && _emExclusaoGeral == false)
            {
                ConfirmaExclusaoDePagamentos();
            }
            else if (e.KeyCode == Keys.Escape && _jaPodeFinalizarVenda && _emExclusaoGeral)
            {
                _emExclusaoGeral = false;
                ConfirmaLiquidacaoTotal();
            }
        }

        /// <summary>
        /// The branches are tested in order, so the earlier ones win. Return selects a method only
        /// when no finalize, delete-all or discount-removal state is active. Escape asks to delete
        /// all payments when any exist, cancels a pending delete-all, or closes the form when there
        /// are none.
        /// </summary>
        private void txtFormaPagamentoId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !_jaPodeFinalizarVenda && !_emExclusaoGeral && !_excluirDesconto)
            {
                SelecionaFormaPagamento();
            }
            else if (e.KeyCode == Keys.F5 && dgvPagamentosEfetuados.Rows.Count > 0)
            {
                ConfirmaExclusaoDePagamentos();
            }
            else if (e.KeyCode == Keys.F6 && dgvPagamentosEfetuados.Rows.Count > 0)
            {
                _emExclusaoUnitario = true;
                FocusGrid();
            }
            else if (e.KeyCode == Keys.Return && _emExclusaoGeral)
            {
                FinalizaExclusao();
            }
            else if (e.KeyCode == Keys.Escape && _venda.Pagamentos.Count() > 0 && _emExclusaoGeral == false && !_excluirDesconto)
            {
                ConfirmaExclusaoDePagamentos();
            }
            else if (e.KeyCode == Keys.Escape && _emExclusaoGeral)
            {
                _emExclusaoGeral = false;
                EscreveDescricao("", "");

                if (_jaPodeFinalizarVenda)
                {
                    ConfirmaLiquidacaoTotal();
                }
                else
                {
                    FuncaoFormaPagamentoId();
                }
            }
            else if (e.KeyCode == Keys.Escape && _venda.Pagamentos.Count() == 0 && _excluirDesconto == false)
            {
                Fechar();
            }
            else if (e.KeyCode == Keys.F7)
            {
                DefinirDesconto();
            }
            else if (e.KeyCode == Keys.F8)
            {
                _excluirDesconto = true;
                EscreveDescricao("Exclusão de desconto", "[Enter] Confirmar [ESC] Cancelar");
            }
            else if (_excluirDesconto && e.KeyCode == Keys.Escape)
            {
                _excluirDesconto = false;
                MensagemEscolhaFormaDePagamentoDesejada();
            }
            else if (_excluirDesconto)
            {
                ExcluirDesconto();
            }
        }

        /// <summary>
        /// Enter records the payment only after the amount passes the method's rule. Methods 2, 3,
        /// 4 and 5 open their own dialog when the financial settings allow it, and 3 and 4 also
        /// need the customer-card screen setting. Every other case records one plain payment.
        /// Afterwards the amount box is closed and the paid state decides the next step.
        /// </summary>
        private void txtValorPago_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && VerificaTipoAlteracaoValor(_formaPagamentnoSelecionada.TipoAlteracaoValor, txtValorPago.Value))
            {

                // se pergunta a hora de incluir o pagamento no cheque
                if (_formaPagamentnoSelecionada.FormaPagamentoId == 2 && FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro.CampoNumerico == 1 && FrmFrenteCaixaGenerico.ConfigSincronizarFinanceiro.CampoNumerico == 1)
                {

                    FrmPagamentoCheque frmPagamentoCheque = new FrmPagamentoCheque(_venda.Empresa, txtValorPago.Value);
                    frmPagamentoCheque.ShowDialog();
                    var cheques = frmPagamentoCheque.ObterCheques();
                    if (cheques != null)
                    {
                        // Cheques are recorded only when their total equals the typed amount.
                        // Example: typed 100 with cheques 60 and 40 gives two payments, while 60
                        // and 30 gives none.
                        if (cheques.Sum(x => x.Valor) == txtValorPago.Value)
                        {
                            foreach (var cheque in cheques)
                            {
                                // IncluirPagamento reads the amount box, so each cheque value is
                                // written there first. The change for each cheque sees the cheques
                                // already added in this loop.
                                txtValorPago.Value = cheque.Valor;
                                IncluirPagamento(cheque);
                            }
                        }
                    }

                }

                // se pergunta a hora de incluir o pagamento no cartão
                else if (_formaPagamentnoSelecionada.FormaPagamentoId == 3 && FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro.CampoNumerico == 1 && FrmFrenteCaixaGenerico.ConfigSincronizarFinanceiro.CampoNumerico == 1 && FrmFrenteCaixaGenerico.visualizarTelaDeCartaoClienteNoPagamento)
                {
                    FrmPagamentoCartaoClienteParcelas frmPagamentoCartaoClienteParcelas = new FrmPagamentoCartaoClienteParcelas(_venda.Empresa, txtValorPago.Value);
                    frmPagamentoCartaoClienteParcelas.ShowDialog();
                    var pagamentoCartaoCliente = frmPagamentoCartaoClienteParcelas.ObterPagamentoCartaoCliente();

                    // The customer-card payment is recorded only when the dialog's value matches
                    // the typed amount. Otherwise nothing is added.
                    if (pagamentoCartaoCliente.Valor == txtValorPago.Value)
                    {
                        IncluirPagamento(null, pagamentoCartaoCliente);
                    }

                }

                else if (_formaPagamentnoSelecionada.FormaPagamentoId == 4 && FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro.CampoNumerico == 1 && FrmFrenteCaixaGenerico.ConfigSincronizarFinanceiro.CampoNumerico == 1 && FrmFrenteCaixaGenerico.visualizarTelaDeCartaoClienteNoPagamento)
                {
                    FrmPagamentoCartaoClienteDebito frmPagamentoCartaoClienteDebito = new FrmPagamentoCartaoClienteDebito(_venda.Empresa, txtValorPago.Value);

                    // The picker dialog opens only when a card must be chosen. Otherwise the
                    // dialog object supplies the card without being shown.
                    if (frmPagamentoCartaoClienteDebito.PrecisaSelecionarCartaoCliente())
                    {
                        frmPagamentoCartaoClienteDebito.ShowDialog();
                    }

                    var cartaoCliente = frmPagamentoCartaoClienteDebito.ObterCartaoCliente();

                    // A card id above zero means a card was obtained. The payment is then recorded
                    // as a single installment for the whole typed amount.
                    if (cartaoCliente.CartaoClienteId > 0)
                    {
                        var pagamentoCartaoCliente = new PagamentoCartaoCliente
                                                        {
                                                                CartaoCliente = cartaoCliente,
                                                                QuantidadeParcelas = 1,
                                                                Valor = txtValorPago.Value,
                                                                Ativo = true

                                                            };
                        IncluirPagamento(null, pagamentoCartaoCliente);
                    }

                }

                // se for a prazo
                else if (_formaPagamentnoSelecionada.FormaPagamentoId == 5 && FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro.CampoNumerico == 1 && FrmFrenteCaixaGenerico.ConfigSincronizarFinanceiro.CampoNumerico == 1)
                {
                    FrmPagamentoAPrazo frmPagamentoAPrazo = new FrmPagamentoAPrazo(_venda.Empresa, txtValorPago.Value);
                    frmPagamentoAPrazo.ShowDialog();
                    var cheques = frmPagamentoAPrazo.ObterPagametos();

                    // Each returned entry becomes its own payment, using its paid value and its
                    // due date.
                    foreach (var cheque in cheques)
                    {
                        txtValorPago.Value = cheque.ValorPago;
                        IncluirPagamento(null, null, cheque.DataVencimento);
                    }
                }

                else
                {
                    IncluirPagamento();                    
                }

                AtualizaValorRestante();
                txtValorPago.Enabled = false;
                txtValorPago.Text = string.Empty;

                // The service, not the local balance, decides whether the sale is settled and the
                // finalize prompt should appear.
                if (_vendaService.VendaFoiTotalmentePaga(_venda))
                {
                    ConfirmaLiquidacaoTotal();
                }
                else
                {
                    FuncaoFormaPagamentoId();
                    MensagemEscolhaFormaDePagamentoDesejada();
                }

            }
            else if (e.KeyCode == Keys.Escape)
            {
                EscreveDescricao("", "");
                txtValorPago.Text = string.Empty;
                FuncaoFormaPagamentoId();
            }
        }


        private void dgvPagamentosEfetuados_SelectionChanged(object sender, EventArgs e)
        {
            // Selection changes only describe the row during F6 mode, so refilling the grid does
            // not overwrite the screen messages.
            if (dgvPagamentosEfetuados.Rows.Count > 0 && _emExclusaoUnitario)
            {
                VisualizarPagamentoSelecionado(SelecioneGridItem());
            }
        }

        private void dgvPagamentosEfetuados_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter deletes the current row's payment by id, and Excluir then redraws the grid,
            // the balance and the focus.
            if (e.KeyCode == Keys.Return && dgvPagamentosEfetuados.Rows.Count > 0 && _emExclusaoUnitario)
            {
                Excluir(SelecioneGridItem().PagamentoId);
                MensagemEscolhaFormaDePagamentoDesejada();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (_jaPodeFinalizarVenda)
                {
                    ConfirmaLiquidacaoTotal();
                }
                else
                {
                    MensagemEscolhaFormaDePagamentoDesejada();
                    FuncaoFormaPagamentoId();
                }

                // Every Escape here ends F6 browsing by disabling and clearing the grid.
                BloqueiaGrid();
            }
        }


    }
}
