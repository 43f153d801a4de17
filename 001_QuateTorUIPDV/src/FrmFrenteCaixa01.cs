/*
 * Runs one checkout screen of the point of sale, driven almost entirely from the keyboard. A sale
 * moves through a chain of fields: customer document, consumer document, seller, product,
 * quantity, price table, unit price, percentage discount, money discount and item value. Each
 * Enter handler checks its input, usually disables its own field and calls the next Funcao* step.
 * Inherited flags (venda, jaIncluiuCupom, trocarCliente, trocaConsumidorCpf, fecharPDV,
 * cancelandoCupom, cancelandoItem, clienteCupom, produtoSelecionado) choose which branch a key
 * takes. Startup first checks the fiscal channel and then runs IniciaFrenteCaixa's gates in order.
 * The grid dgvItens mirrors venda.Itens, and grid row index equals SequenciaItem minus one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Clientes;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Entities.TabelasPreco;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Documentos;
using QuateTor.Domain.Validation.Geral;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.UI.Comum.Classes;
using QuateTor.UI.PDV;

namespace QuateTor.UI.PDV
{
    public class FrmFrenteCaixa01 : FrmFrenteCaixaGenerico
    {
        #region [ COMPONENTES ]

        /// <summary>
        /// Container that owns the timer; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hidden column that holds VendaItemId; ObterProdutoGridPeleSequencia reads it as
        /// Cells[0], so it has to stay the first column.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn col_venda_item_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_seq;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_descricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_uni_med;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_quantidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_vl_unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_valor_total;
        /// <summary>
        /// Hidden image column; IncluirCupomItemGrid passes only eight values, so this column gets
        /// none of them.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn col_excluir_item;

        #endregion

        #region [ PROPRIEDADES ]
        
        /// <summary>
        /// Ticks once a second (Interval 1000, enabled in InitializeComponent) to refresh the clock
        /// label.
        /// </summary>
        public System.Windows.Forms.Timer timer;

        #endregion

        #region [ VARIAVEIS ]

        /// <summary>
        /// Folder of the running executable, computed once when the form is created.
        /// </summary>
        private string caminhoAplicacao = Path.GetDirectoryName(Application.ExecutablePath);

        #endregion

        #region [ CONSTRUTOR ]

        /// <summary>
        /// Builds the controls first, because every later step touches them. Any exception raised
        /// during setup is written to the error log and ends the whole process.
        /// </summary>
        public FrmFrenteCaixa01()
        {
            InitializeComponent();

            // ConfiguraComponentes is async void, so this catch only receives exceptions thrown
            // before its first await; the SAT path never reaches an await.
            try
            {
                ResolverEmailAutomatico();
                txtCliente.Focus();
                ConfiguraComponentes();
            }
            catch (Exception exception)
            {
                List<String> msgs = new List<string>();
                msgs.Add(exception.ToString());
                var erro = new Domain.Entities.Geral.LogErro(msgs);
                erro.Salvar();
                // Exit code 0 ends the process immediately after the log entry is saved, without
                // closing the form normally.
                Environment.Exit(0);
            }
        }
        #endregion

        #region [ MÉTODOS ]

        /// <summary>
        /// Binds the combos, fills lists, shows the form and then decides whether checkout may
        /// start. On the SAT channel the answer comes from StatusOperacionalSat. On any other
        /// channel the manager is started, its status is shown, the method waits 4 s without
        /// blocking the UI and checks again; if it is not Ativo the process exits.
        /// </summary>
        public async void ConfiguraComponentes()
        {
            // Hands the grid to the base class so its shared grid helpers work on dgvItens.
            VinculaGridClasseHerdada(dgvItens);

            cmbOperador.DisplayMember = "Nome";
            cmbOperador.ValueMember = "OperadorId";
            ConfiguraComponenteView.ConfigurarPadraoComboBoxFiltrar(cmbOperador);

            cmbTabelaPreco.DisplayMember = "ToString()";
            cmbTabelaPreco.ValueMember = "TabelaPrecoItemId";
            ConfiguraComponenteView.ConfigurarPadraoComboBoxFiltrar(cmbTabelaPreco);

            // The alternating row style comes from the shared defaults, so every checkout layout
            // has the same striping.
            dgvItens.AlternatingRowsDefaultCellStyle = QuateTor.UI.Comum.Classes.ConfiguraComponenteView.ConfiguracaoPadraoDataGridView();

            PreencherTabelaPreco("0");
            PreencherVendedores();
            // Clears the item fields and locks the grid before the form is first shown, so no
            // stale values or editable cells appear.
            LimpaTelaItens();
            BloqueiaGrid();

            // Show and Refresh paint the screen before the slow status checks, so the operator
            // sees the form while waiting.
            this.Show();
            EscreveDescricaoInformativa("");
            this.Refresh();
            
            var liberado = false;
            
            if (EmpresaLogada.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.SAT)
            {
                liberado = StatusOperacionalSat();
            }
            else
            {
                ResolverStatusGerenciador();
                EscreverMensagemNfceOk(VerificarStatusGerenciador());

                // 4*1000 ms gives the manager four seconds to come up before its status is read a
                // second time.
                await System.Threading.Tasks.Task.Delay(4*1000);

                liberado = VerificarStatusGerenciador() == EnumStatusGerenciador.Ativo;
               
                // On this channel a manager that is not active ends the program, so the outer else
                // below can only run on the SAT path.
                if (!liberado)
                {
                    Environment.Exit(0);
                }
            }

            // Registration data is loaded on both paths; only a released terminal runs the startup
            // gates and asks for the customer.
            if (liberado)
            {
                ObterDadosRegistro();
                ResolverRegistro();

                // The customer prompt appears only when every gate passes; a resumed open sale
                // returns false and goes straight to its own step instead.
                if (IniciaFrenteCaixa())
                {
                    FuncaoCliente(true);
                }
            }
            else
            {
                ObterDadosRegistro();
                ResolverRegistro();
            }

            // Footer and printer paper warnings run last, whether or not checkout was released.
            PreencheRodaPe();

            SemPapelImpressora();
            PoucoPapelImpressora();

        }

        /// <summary>
        /// Refreshes tables and runs the card check, then returns the result of the ordered gates.
        /// Also runs again after the F9 supervisor menu.
        /// </summary>
        public bool IniciaFrenteCaixa()
        {
            AtualizarTabela();
            VerificarNoFinanceiroSeExisteCartaoCadastrado();
            return ResolverIniciarFrenteCaixa();
        }

        /// <summary>
        /// Gates in a fixed order: PDV, open sale, pending movement, open cash. The first false
        /// stops the chain, so later checks never run while an earlier one is unresolved.
        /// </summary>
        public bool ResolverIniciarFrenteCaixa()
        {
            Focus();

            if (!ResolverPdv())
                return false;

            if (!ResolverVendaAberta())
                return false;
        
            if (!ResolverMovimentoPendente())
                return false;

            if (!ResolverCaixaAberto())
                return false;

            return true;
        }

        /// <summary>
        /// Appends one sale item to the grid. Active items show code, description, unit, quantity
        /// (N4), unit price (N3) and ValorItem + ValorDescontoRatiado (N2). Cancelled items show
        /// asterisks and the cancelled message. Values are passed as strings, so the column Format
        /// settings in the designer do not change them.
        /// </summary>
        public void IncluirCupomItemGrid(VendaItem vendaItem)
        {
            // Rows.Add is only allowed while adding rows is on and the grid is editable; callers
            // lock the grid again through BloqueiaGrid.
            dgvItens.AllowUserToAddRows = true;
            dgvItens.ReadOnly = false;
            dgvItens.Rows.Add(
                vendaItem.VendaItemId,
                vendaItem.SequenciaItem.ToString("000"),
                vendaItem.Ativo
                    ? ProdutoVisualiza.ObterVisualizacaoProdutoRetorno(vendaItem.Produto,
                        visualizaCodigoReferenciaBarras)
                    : "*****",
                vendaItem.Ativo ? vendaItem.Produto.Descricao : MensagemTela.MensagemVendaItemCanceladoGrid,
                vendaItem.Ativo ? vendaItem.UnidadeMedida : "***",
                vendaItem.Ativo ? vendaItem.Quantidade.ToString("N4") : "*****",
                vendaItem.Ativo ? vendaItem.ValorUnitario.ToString("N3") : "*****",
                vendaItem.Ativo ? (vendaItem.ValorItem + vendaItem.ValorDescontoRatiado).ToString("N2") : "*****");

            // While AllowUserToAddRows is true the grid keeps an empty new-row at the end, so the
            // row just added sits at RowCount - 2. For example, with 3 real rows plus the
            // placeholder, RowCount is 4 and the new row is index 2.
            if (!vendaItem.Ativo)
                dgvItens.Rows[dgvItens.RowCount - 2].DefaultCellStyle.ForeColor = Color.Red;

            // Switching adding off removes the trailing placeholder row again.
            dgvItens.AllowUserToAddRows = false;
        }


        /// <summary>
        /// Turns an already shown item row into a cancelled row. The row is found by SequenciaItem
        /// - 1, so item 3 maps to row index 2; this relies on rows being in sequence order,
        /// starting at 1, with no gaps.
        /// </summary>
        public void AtualizaCupomItemCanceladoGrid(VendaItem vendaItem)
        {
            dgvItens.Rows[vendaItem.SequenciaItem - 1].SetValues();
            dgvItens.Rows[vendaItem.SequenciaItem - 1].DefaultCellStyle.ForeColor = Color.Red;
            dgvItens.Rows[vendaItem.SequenciaItem - 1].Cells["col_codigo"].Value = "*****";
            dgvItens.Rows[vendaItem.SequenciaItem - 1].Cells["col_descricao"].Value =
                MensagemTela.MensagemVendaItemCanceladoGrid;
            dgvItens.Rows[vendaItem.SequenciaItem - 1].Cells["col_uni_med"].Value = "******";
            dgvItens.Rows[vendaItem.SequenciaItem - 1].Cells["col_quantidade"].Value = "******";
            dgvItens.Rows[vendaItem.SequenciaItem - 1].Cells["col_vl_unit"].Value = "******";
            dgvItens.Rows[vendaItem.SequenciaItem - 1].Cells["col_valor_total"].Value = "******";
        }

        /// <summary>
        /// Rebuilds the whole grid from the given items in their enumeration order, then locks it,
        /// for example when an open sale is resumed.
        /// </summary>
        public void PreencheTelaCupomAbertoItens(IEnumerable<VendaItem> items)
        {
            dgvItens.Rows.Clear();

            foreach (VendaItem item in items)
                IncluirCupomItemGrid(item);

            BloqueiaGrid();
        }

        /// <summary>
        /// Walks the rows counting from 1 and reads the hidden id of the row whose count equals
        /// sequencia; sequencia 2 reads the second row. When no row matches, vendaItemId stays 0,
        /// and the lookup then searches venda.Itens for id 0.
        /// </summary>
        public VendaItem ObterProdutoGridPeleSequencia(int sequencia)
        {
            int i = 0;
            long vendaItemId = 0;

            foreach (DataGridViewRow row in dgvItens.Rows)
            {
                if (sequencia == ++i)
                {
                    vendaItemId = long.Parse(row.Cells[0].Value.ToString());
                    break;
                }
            }
            return venda.Itens.FirstOrDefault(x => x.VendaItemId == vendaItemId);
        }

        /// <summary>
        /// Compares the two fields exactly as displayed, so mask characters count: a masked
        /// customer and an unmasked consumer with the same digits give false.
        /// </summary>
        public void ConsumidorMesmoCpf()
        {
            consumidorMesmoCpf = txtCliente.Text.Equals(txtConsumidorCpfCnpj.Text);
        }

        #endregion

        #region [ OVERRIDE DE MÉTODOS CLASSE GENERICA ]

        /// <summary>
        /// When a sale is still open, loads it, repaints its header and items, and then either
        /// resumes finalization (status EmFinalizacao) or goes to product entry. It returns false
        /// so that ResolverIniciarFrenteCaixa stops and no customer prompt follows. It returns true
        /// only when no sale is open.
        /// </summary>
        public override bool ResolverVendaAberta()
        {
            if (ExisteVendaAberta())
            {
                EscreveDescricaoInformativa("Venda em andamento ...");

                // Set before loading, so later handlers treat this sale as already created and
                // persist changes to it.
                jaIncluiuCupom = true;
                
                venda = ObterVendaAberta();

                PreencherTelaVendaAberta(venda);

                PreencheTelaCupomAbertoItens(venda.Itens);

                // A sale left during finalization goes straight back to the payment step rather
                // than to item entry.
                if (venda.Status == EnumVendaStatus.EmFinalizacao)
                {
                    FinalizarVenda();
                }
                else
                {
                    FuncaoProduto(false);
                }

                PosicionarUltimoRegistroDoGrid();

                BloqueiaGrid();

                return false;
            }

            return true;
        }

        /// <summary>
        /// IncluirVenda runs first and creates the sale on the first item. An item is added only if
        /// jaIncluiuCupom is true afterwards. When IncluirItem returns null, the item fields are
        /// kept and focus goes back to the product field.
        /// </summary>
        public override void ChamarIncluirItem()
        {
            // inclui venda e preenche numero do cupom             
            IncluirVenda();

            if (
                jaIncluiuCupom
                )
            {
                var vendaItemRecuperado = IncluirItem();

                if (vendaItemRecuperado != null)
                {
                    IncluirCupomItemGrid(vendaItemRecuperado);
                    VisualizaValorVenda();
                    LimpaTelaItens();
                    // The value field is the last step of an item, so it is locked and reset to
                    // white before the next product.
                    txtValorItem.Enabled = false;
                    txtValorItem.BackColor = Color.White;
                    FuncaoProduto(false);
                }
                else
                {
                    FuncaoProduto(false);
                }

                PosicionarUltimoRegistroDoGrid();

                BloqueiaGrid();
            }
        }
        #endregion

        #region [ EVENTOS KEYDOWN ]

        #region DISPARAR EVENTOS

        #region DISPARAR EVENTO CLIENTE

        /// <summary>
        /// Enter in the customer field, with four modes chosen by flags: a pending close, a
        /// customer change during a sale (trocarCliente), a consumer document change
        /// (trocaConsumidorCpf), or the first entry for a new sale.
        /// </summary>
        public void DispararEventoEnterCliente()
        {
            EscreveDescricao("", "");

            // fecharPDV is set by the first Esc when no sale exists; this Enter confirms it,
            // closes the named external program and then this form.
            if (fecharPDV)
            {
                // mata processo na mão
                ProgramaTerceiros.FecharProgramaDireto("Integrador Financeiro");
                Close();
                return;
            }

            // Customer change. When the sale exists or direct-product mode is on, the customer is
            // looked up by unmasked text. If none is found but the text is a valid CPF/CNPJ, it
            // becomes the sale's consumer document, is saved through vendaService, and the method
            // returns to product entry.
            if (trocarCliente)
            {
                txtCliente.Enabled = false;
                trocarCliente = false;
                clienteCupom = new Cliente();

                if (jaIncluiuCupom || ConfigIniciarCursorDiretoCampoProduto.CampoNumerico == 1)
                {
                    venda.Cliente = ObterCliente(Texto.RemoveMascaras(txtCliente.Text));

                    if (venda.Cliente == null && CpfCnpjValidation.CpfCnpjValidar(Texto.RemoveMascaras(txtCliente.Text)))
                    {
                        venda.ConsumidorCpfCnpj = Texto.RemoveMascaras(txtCliente.Text);
                        txtCliente.Text = TextoFormatacao.CpfCnpjFormatacao(venda.ConsumidorCpfCnpj);
                        txtNomeCliente.Text = string.Empty;
                        txtConsumidorCpfCnpj.Text = TextoFormatacao.CpfCnpjFormatacao(venda.ConsumidorCpfCnpj);
                        vendaService.DefinirConsumidorCpfCnpj(venda.VendaId, venda.ConsumidorCpfCnpj);

                        FuncaoProduto(false);
                        return;
                    }

                    // Not found and not a valid document: the recipient is cleared. In
                    // direct-product mode non-empty text is treated as a name search instead of
                    // clearing the customer.
                    if (venda.Cliente == null)
                    {
                        venda.Destinatario = null;

                        if (ConfigIniciarCursorDiretoCampoProduto.CampoNumerico == 1 && !string.IsNullOrWhiteSpace(txtCliente.Text))
                        {
                            PesquisarClineteNome(txtCliente.Text);
                            return;
                        }

                        RedefinirCliente(venda.Cliente);
                        LimpaCamposCliente();
                        FuncaoProduto(true);
                        return;
                    }

                    RedefinirCliente(venda.Cliente);
                    ClienteLocalizado(venda.Cliente);

                    // When the customer's document also serves as the consumer document, it is
                    // copied, saved to the sale and the method returns with the found message,
                    // without calling FuncaoProduto.
                    if (consumidorMesmoCpf)
                    {
                        txtConsumidorCpfCnpj.Text = txtCliente.Text;
                        vendaService.DefinirConsumidorCpfCnpj(venda.VendaId, txtConsumidorCpfCnpj.Text);
                        venda.ConsumidorCpfCnpj = Texto.RemoveMascaras(txtCliente.Text);
                        EscreveDescricao(MensagemTela.MensagemClienteLocalizado1, MensagemTela.MensagemClienteLocalizado2);
                        return;
                    }

                    FuncaoProduto(true);
                }
                else
                {                  
                    if (consumidorMesmoCpf)
                    {
                        txtConsumidorCpfCnpj.Text = TextoFormatacao.CpfCnpjFormatacao(Texto.RemoveMascaras(txtCliente.Text));
                    }

                    clienteCupom = ObterCliente(txtCliente.Text);
                    VisualizarCliente();
                }

                FuncaoProduto(true);
            }
            else if (trocaConsumidorCpf)
            {
                trocaConsumidorCpf = false;
                txtCliente.Text = TextoFormatacao.CpfCnpjFormatacao(Texto.RemoveMascaras(txtCliente.Text));
                txtConsumidorCpfCnpj.Text = TextoFormatacao.CpfCnpjFormatacao(Texto.RemoveMascaras(txtCliente.Text));
                txtConsumidorCpfCnpj.Enabled = false;

                if (jaIncluiuCupom)
                {
                    vendaService.DefinirConsumidorCpfCnpj(venda.VendaId, Texto.RemoveMascaras(txtConsumidorCpfCnpj.Text));
                    vendaService.RedefinirCliente(venda);
                }

                FuncaoProduto(true);
            }
            else
            {
                // se estou aki e pq não estou em trocaCliente ou trocaConsumidorCpf

                Cliente cliente = null;
                txtCliente.BackColor = Color.White;

                // A lookup runs only when the unmasked text is not empty.
                if (!StringValidacao.StringEstaVazia(Texto.RemoveMascaras(txtCliente.Text)))
                {
                    cliente = ObterCliente(Texto.RemoveMascaras(txtCliente.Text));
                }

                if (cliente != null)
                {
                    ClienteLocalizado(cliente);
                    EscreveDescricao(MensagemTela.MensagemClienteLocalizado1, MensagemTela.MensagemClienteLocalizado2);
                    FuncaoConsumidor();
                }
                else
                {
                    clienteCupom = new Cliente();

                    // The length check uses the text as typed, so masked input counts its
                    // punctuation. Text with the CPF or CNPJ digit count is validated and
                    // formatted; an invalid number keeps focus and selects all for retyping.
                    if (txtCliente.Text.Length == CpfValidation.QuantidadeDigitos)
                    {
                        if (CpfValidation.ValidarCpf(txtCliente.Text))
                        {
                            txtCliente.Text = TextoFormatacao.CpfCnpjFormatacao(txtCliente.Text);
                        }
                        else
                        {
                            EscreveDescricao(MensagemTela.MensagemCPFInvalido, "");
                            txtCliente.Focus();
                            txtCliente.SelectAll();

                            return;
                        }
                    }
                    else if (txtCliente.Text.Length == CnpjValidation.QuantidadeDigitos)
                    {
                        if (CnpjValidation.ValidarCnpj(txtCliente.Text))
                        {
                            txtCliente.Text = TextoFormatacao.CpfCnpjFormatacao(txtCliente.Text);
                        }
                        else
                        {
                            EscreveDescricao(MensagemTela.MensagemCNPJInvalido, "");
                            txtCliente.Focus();
                            txtCliente.SelectAll();

                            return;
                        }
                    }
                    else
                    {
                        // Any other non-empty text starts a name search and ends here. Empty text
                        // locks the field and continues with an anonymous sale.
                        if (!string.IsNullOrWhiteSpace(txtCliente.Text))
                        {
                            PesquisarClineteNome(txtCliente.Text);

                            if (clienteCupom.ClienteId > 0)
                            {
                                EscreveDescricao(MensagemTela.MensagemClienteLocalizado1,
                                    MensagemTela.MensagemClienteLocalizado2);
                            }

                            return;
                        }
                        else
                        {
                            txtCliente.Enabled = false;
                            txtCliente.Text = "";
                        }
                    }

                    // Before a new sale starts, pending movement and open cash are checked again;
                    // ResolverCaixaAberto runs only when no cash session is open.
                    if (!ResolverMovimentoPendente())
                        return;

                    if (!ExisteCaixaAberto())
                        if (!ResolverCaixaAberto())
                            return;

                    if (venda == null)
                        PrepararNovaVenda();

                    // The consumer box is hidden and the consumer document takes the customer text
                    // before the flow moves to the seller step.
                    gbxConsumidorCpfCnpj.Visible = false;
                    txtConsumidorCpfCnpj.Text = txtCliente.Text;

                    FuncaoOperador(true);

                }
            }

            // Runs on every path that did not return early.
            ExisteSincronismoComErro();

            EscreveDescricaoInformativa("Venda em andamento ...");
        }

        #endregion

        #region DISPARAR EVENTO ESCAPE CLIENTE

        /// <summary>
        /// Two-step close. The first Esc with no sale asks for confirmation and sets fecharPDV;
        /// Enter then closes, and a second Esc clears the flag and asks for the customer again.
        /// During a sale, Esc here does nothing.
        /// </summary>
        public void DispararEventoEscCliente()
        {
            if (fecharPDV)
            {
                fecharPDV = false;
                FuncaoCliente(true);
                return;
            }
            
            if (!jaIncluiuCupom)
            {
                EscreveDescricao("Fechar PDV ?", "[Enter] Fecha   [ESC] Cancela");
                fecharPDV = true;

                FuncaoCliente(false);
            }
        }


        #endregion

        #region DISPARAR EVENTO CLIENTE COM TROCA DE CONSUMIDOR

        /// <summary>
        /// Confirms a consumer document change: the document is formatted, saved on the sale by its
        /// unmasked digits, locked, and focus goes back to product entry. venda must already exist
        /// here.
        /// </summary>
        public void DispararEventoEnterComTrocaDeConsumidor()
        {
            trocaConsumidorCpf = false;
            txtConsumidorCpfCnpj.Text = TextoFormatacao.CpfCnpjFormatacao(Texto.RemoveMascaras(txtConsumidorCpfCnpj.Text));

            vendaService.DefinirConsumidorCpfCnpj(venda.VendaId, Texto.RemoveMascaras(txtConsumidorCpfCnpj.Text));

            txtConsumidorCpfCnpj.Enabled = false;
            
            FuncaoProduto(false);
        }

        #endregion

        #region DISPARAR EVENTO CLIENTE COM CONSUMIDOR PREENCHIDO

        /// <summary>
        /// A blank consumer document defaults to the customer text. The next step is product entry
        /// in direct-product mode or during a customer change, and the seller otherwise.
        /// </summary>
        public void DispararEventoEnterComClientePreenchido()
        {
            if (string.IsNullOrEmpty(txtConsumidorCpfCnpj.Text.Trim()))
            {
                txtConsumidorCpfCnpj.Text = txtCliente.Text;
            }
            else
            {
                txtConsumidorCpfCnpj.Text = TextoFormatacao.CpfCnpjFormatacao(Texto.RemoveMascaras(txtConsumidorCpfCnpj.Text));
            }
            
            txtConsumidorCpfCnpj.Enabled = false;

            if (ConfigIniciarCursorDiretoCampoProduto.CampoNumerico == 1 || trocarCliente)
            {
                FuncaoProduto(true);
            }
            else
            {
                FuncaoOperador(true);
            }
        }

        #endregion

        #region DISPARAR EVENTO CLIENTE COM CLIENTE VAZIO

        /// <summary>
        /// Enter with no customer selected: the consumer document is only formatted and locked
        /// before the seller step.
        /// </summary>
        public void DispararEventoEnterComClienteVazio()
        { 
            txtConsumidorCpfCnpj.Text = TextoFormatacao.CpfCnpjFormatacao(Texto.RemoveMascaras(txtConsumidorCpfCnpj.Text));
           
            txtConsumidorCpfCnpj.Enabled = false;
            FuncaoOperador(true);
        }

        #endregion

        #region DISPARAR EVENTO CLIENTE COM TROCA DE CONSUMIDOR ESCAPE

        /// <summary>
        /// Esc during a consumer change leaves the stored document as it was and returns to product
        /// entry.
        /// </summary>
        public void DispararEventoEscComTrocaDeConsumidor()
        {
            gbxConsumidorCpfCnpj.Enabled = false;
            FuncaoProduto(false);
        }

        #endregion

        #region DISPARAR EVENTO CLIENTE ESCAPE CONSUMIDOR

        /// <summary>
        /// Esc clears the consumer document, then follows the same next-step rule as
        /// DispararEventoEnterComClientePreenchido.
        /// </summary>
        public void DispararEventoEscConsumidor()
        {
            txtConsumidorCpfCnpj.Text = "";
            gbxConsumidorCpfCnpj.Enabled = false;

            if (ConfigIniciarCursorDiretoCampoProduto.CampoNumerico == 1 || trocarCliente)
            {
                FuncaoProduto(true);
            }
            else
            {
                FuncaoOperador(true);
            }

        }

        #endregion

        #region DISPARAR EVENTO OPERADOR COM CLIENTE SELECIONADO

        /// <summary>
        /// Takes the chosen seller. The as cast gives null when SelectedItem is not an Operador,
        /// for example when the typed text matches no item. The seller is saved only when the sale
        /// already exists.
        /// </summary>
        public void DispararEventoEnterComOperadorSelecionado()
        {
            cmbOperador.Enabled = false;
            vendedorSelecionado = cmbOperador.SelectedItem as Operador;

            venda.Vendedor = vendedorSelecionado;

            if (jaIncluiuCupom)
            {
                vendaService.RedefinirVendedor(venda);
            }

            FuncaoProduto(true);
            EscreveDescricao(MensagemTela.MensagemDigiteCodigoProduto, "");
        }
        #endregion

        #region DISPARAR EVENTO OPERADOR ESCAPE CLIENTE

        /// <summary>
        /// Esc from the seller goes back to the customer step only when no customer was entered;
        /// otherwise the seller step stays active.
        /// </summary>
        public void DispararEventoEscOperador()
        {
            if (string.IsNullOrWhiteSpace(txtCliente.Text))
            {
                cmbOperador.Enabled = false;
                FuncaoCliente(true);
            }
            else
            {
                FuncaoOperador(false);
            }
        }

        #endregion

        #region DISPARAR EVENTO OPERADOR COM CLIENTE VAZIO

        /// <summary>
        /// An empty seller is recorded as a blank Operador rather than null before product entry.
        /// </summary>
        public void DispararEventoEnterComOperadorVazio()
        {
            vendedorSelecionado = new Operador();
            cmbOperador.Enabled = false;
            FuncaoProduto(true);
        }

        #endregion

        #endregion

        #region FUNCAO CLIENTE

        // função que escrever mensagem padrão na tela corrente
        public override void FuncaoCliente(bool escreverMensagem = false)
        {
            // In direct-product mode, unless a customer change was asked for, the customer,
            // consumer and seller steps run one after another with empty input, so the cursor
            // lands in the product field. Otherwise the customer field is enabled and focused.
            if (ConfigIniciarCursorDiretoCampoProduto.CampoNumerico == 1 && !trocarCliente)
            {
                DispararEventoEnterCliente();
                DispararEventoEnterComClienteVazio();
                DispararEventoEnterComOperadorVazio();
            }
            else
            {
                if (escreverMensagem)
                    EscreveDescricao(MensagemTela.MensagemSolicitacaoCnpjContribuinte, "");

                txtCliente.Enabled = true;
                txtCliente.Focus();
            }
        }

        #endregion FUNCAO CLIENTE

        #region  [ KEYDOWN DOS TXT ]

        /// <summary>
        /// KeyPreview is true, so these form-wide keys run before the focused field's own KeyDown
        /// handler also sees them.
        /// </summary>
        private void FrmFrenteCaixa01_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Escape runs Cancelamento here and can then also reach the focused field's Esc
                // branch.
                case (Keys.Escape):
                    Cancelamento();
                    break;
                case (Keys.F5):
                    FuncaoCancelarCupom();
                    break;
                case (Keys.F6):
                    FuncaoCancelarItem();
                    break;
                case (Keys.F8):
                    VendaPedidoClienteImportar();
                    break;
                // The supervisor menu is only available when no sale is in progress; the startup
                // gates run again afterwards because the menu may change cash or configuration
                // state.
                case (Keys.F9):
                {
                    if (!jaIncluiuCupom)
                    {
                        SupervisorMenu();
                        IniciaFrenteCaixa();
                    }
                    break;
                }
                case (Keys.Home):
                {
                    WindowState = FormWindowState.Minimized;
                    break;
                }
            }
        }

        /// <summary>
        /// Creates an empty Venda when none exists so that Pedidos can be read. Customer edits are
        /// ignored when the sale has imported orders and the alteration setting is 2. Any other key
        /// reruns the customer prompt, or moves to product entry when orders exist.
        /// </summary>
        private void txtCliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (venda == null)
            {
                venda = new Venda();
            }

            if (venda.Pedidos.Count() > 0 && ConfigUsarLiberarAlterarVendaDePDV.CampoNumerico == 2)
            {
                return;
            }

            if (e.KeyCode == Keys.Return)
            {
                DispararEventoEnterCliente();
            }
            else if (e.KeyCode == Keys.F4)
            {
                PesquisarClineteNome("");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                DispararEventoEscCliente();
            }
            else if (venda.Pedidos.Count() > 0)
            {
                FuncaoProduto(true);
            }
            else
            {
                FuncaoCliente(true);
            }
        }

        /// <summary>
        /// Branch order matters: a pending consumer change wins over the clienteCupom null test,
        /// for both Enter and Esc.
        /// </summary>
        private void txtConsumidorCpfCnpj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && trocaConsumidorCpf)
            {
                DispararEventoEnterComTrocaDeConsumidor();
            }
            else if (e.KeyCode == Keys.Return && clienteCupom != null)
            {
                DispararEventoEnterComClientePreenchido();
            }
            else if (e.KeyCode == Keys.Return && clienteCupom == null)
            {
                DispararEventoEnterComClienteVazio();
            }
            else if (e.KeyCode == Keys.Escape && trocaConsumidorCpf)
            {
                DispararEventoEscComTrocaDeConsumidor();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                DispararEventoEscConsumidor();
            }
        }

        /// <summary>
        /// Enter with text selects a seller, Enter with empty text records no seller, and Esc goes
        /// back one step.
        /// </summary>
        private void cmbOperador_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !StringValidacao.StringEstaVazia(cmbOperador.Text))
            {
                DispararEventoEnterComOperadorSelecionado();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                DispararEventoEscOperador();
            }
            else if (e.KeyCode == Keys.Return && StringValidacao.StringEstaVazia(cmbOperador.Text))
            {
                DispararEventoEnterComOperadorVazio();
            }
        }

        /// <summary>
        /// Main dispatcher of the product field; the first matching condition wins. Enter handles,
        /// in order: a pending close, a sale cancellation, an NFC-e resend, an item cancellation,
        /// sales locked by imported orders, and finally a product lookup. The other keys follow
        /// after that.
        /// </summary>
        private void txtProduto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && fecharPDV)
            {
                // mata processo na mão
                ProgramaTerceiros.FecharProgramaDireto("Integrador Financeiro");
                Close();
            }
            else if (e.KeyCode == Keys.Return && cancelandoCupom)
            {
                // Cancels the whole sale, reloads tables and shows that the cash register is free.
                CancelarVenda();
                AtualizarTabela();
                EscreveDescricaoInformativa(MensagemTela.MensagemCaixaDisponivel);
            }
            else if (e.KeyCode == Keys.Return && transmitirNovamenteNfce)
            {
                FinalizarVenda();
            }
            else if (e.KeyCode == Keys.Return && ((cancelandoItem && venda.Pedidos.Count() == 0) || (cancelandoItem && venda.Pedidos.Count() > 0 && ConfigUsarLiberarAlterarVendaDePDV.CampoNumerico == 1)))
            {
                if (string.IsNullOrWhiteSpace(txtProduto.Text))
                {
                    EscreveDescricao("Informe a sequência do item a ser cancelado!", "[Enter] Confirmar [ESC] Retorna Venda");
                    return;
                }

                int sequenciaInformada;
                // The typed sequence is 1-based and converted to a row index: "3" gives 2.
                // Non-numeric text gives -1, and out-of-range values end cancel mode with a
                // message.
                int ultimaLinhaAtualDoGrid = int.TryParse(txtProduto.Text, out sequenciaInformada) ? sequenciaInformada - 1 : -1;

                if (ultimaLinhaAtualDoGrid < 0 || ultimaLinhaAtualDoGrid >= dgvItens.Rows.Count)
                {
                    cancelandoItem = false;

                    EscreveDescricao("Sequência não localizada !", "");

                    return;
                }

                // CancelarItem works on the row index; the returned item is then used to redraw
                // that row as cancelled.
                VendaItem vendaItemCancelado = CancelarItem(ultimaLinhaAtualDoGrid);
                AtualizaCupomItemCanceladoGrid(vendaItemCancelado);
                CancelaItemAtual();
            }
            else if (e.KeyCode == Keys.Return && venda.Pedidos.Count() > 0 && ConfigUsarLiberarAlterarVendaDePDV.CampoNumerico == 2)
            {
                return;
            }
            else if (e.KeyCode == Keys.Return)
            {
                // balanca is passed so that scale barcodes can be recognised during the lookup.
                Produto produto = ObterProduto(txtProduto.Text, balanca);

                if (produto != null)
                {
                    // verifica bloqueio para venda de produtos se o produto da venda está no estoque negativo
                    if (EmpresaLogada.Configuracao.BloqueioEstoqueNegativoVenda != EnumEmpresaBloqueioEstoqueNegativoVenda.Desabilitar)
                    {
                        // In barcode mode 1 the stock check uses the quantity field. Otherwise it
                        // uses 0.0001, only to test that some stock is available before a quantity
                        // is entered.
                        bool produtoDisponivel = ValidarProdutoSemEstoque(produto,
                            (ConfigUtilizarCodigoBarras.CampoNumerico == 1 ? txtQuantidade.Value : Convert.ToDecimal(0.0001)));

                        if (!produtoDisponivel) return;

                        // The stock figure is taken from produtoSelecionado onto the freshly
                        // looked-up product.
                        produto.EstoqueAtual = produtoSelecionado.EstoqueAtual;
                    }

                    // Produto com Balança
                    if (produto.UsaBalanca && balanca != null)
                    {
                        // The scale type picks the calculator. Any other type leaves it null, and
                        // the resulting exception is caught below and shown like any calculation
                        // error.
                        ProdutoBalanca produtoCalculado = null;

                        switch (balanca.BalancaTipo)
                        {
                            case EnumBalancaTipo.PorPreco:
                                produtoCalculado = new ProdutoBalancaPorPreco();
                                break;
                            case EnumBalancaTipo.PorPeso:
                                produtoCalculado = new ProdutoBalancaPorPeso();
                                break;
                            case EnumBalancaTipo.PorUnidade:
                                produtoCalculado = new ProdutoBalancaPorUnidade();
                                break;
                        }

                        try
                        {
                            // Quantity is derived from the scanned text, the scale settings and
                            // the product, and replaces whatever was typed.
                            txtQuantidade.Value = produtoCalculado.Calcular(txtProduto.Text, balanca, produto);
                        }
                        catch (Exception exception)
                        {
                            EscreveDescricao(exception.Message, "");
                            return;
                        }
                    }

                    ProdutoLocalizado(produto);
                }
                else
                {
                    // When barcode mode is 0, unmatched non-empty text is treated as a description
                    // search.
                    EscreveDescricao("Produto não localizado !", "[F3] Pesquisa por Descrição");
                    txtProduto.Focus();

                    if (!string.IsNullOrWhiteSpace(txtProduto.Text)
                        && ConfigUtilizarCodigoBarras.CampoNumerico == 0)
                    {
                        PesquisarProdutoDescricao(txtProduto.Text);
                    }
                }
            }
            else if (e.KeyCode == Keys.Down && cancelandoItem)
            {
                if (venda.Pedidos.Count() > 0 && ConfigUsarLiberarAlterarVendaDePDV.CampoNumerico == 2)
                {
                    return;
                }

                FocusGrid();
            }
            else if (e.KeyCode == Keys.F7)
            {
                if (venda.Pedidos.Count() > 0 && ConfigUsarLiberarAlterarVendaDePDV.CampoNumerico == 2)
                {
                    return;
                }

                trocarOperador = true;
                txtProduto.Enabled = false;
                FuncaoOperador(true);
            }
            else if (e.KeyCode == Keys.F4)
            {
                if (venda.Pedidos.Count() > 0 && ConfigUsarLiberarAlterarVendaDePDV.CampoNumerico == 2)
                {
                    return;
                }

                ConsumidorMesmoCpf();

                trocarCliente = true;
                txtCliente.Enabled = false;
                consumidorMesmoCpf = true;
                FuncaoCliente(true);
            }
            else if (e.KeyCode == Keys.Escape && cancelandoCupom)
            {
                CancelaItemAtual();
                cancelandoCupom = false;
            }
            else if (e.KeyCode == Keys.F2 && jaIncluiuCupom)
            {
                FinalizarVenda();
            }
            else if (e.KeyCode == Keys.Escape && !jaIncluiuCupom && !cancelandoCupom && !cancelandoItem && ConfigIniciarCursorDiretoCampoProduto.CampoNumerico == 1)
            {
                LimpaTelaGeral();

                if (fecharPDV)
                {
                    fecharPDV = false;
                    return;
                }

                if (!jaIncluiuCupom)
                {
                    EscreveDescricao("Fechar PDV ?", "[Enter] Fecha   [ESC] Cancela");
                    fecharPDV = true;

                    FuncaoProduto(false);
                }
            }
            else if (e.KeyCode == Keys.Escape && !jaIncluiuCupom && !cancelandoCupom && !cancelandoItem)
            {
                txtProduto.Enabled = false;
                LimpaTelaGeral();

                FuncaoCliente(true);
            }
            else if (e.KeyCode == Keys.F3)
            {
                if (venda.Pedidos.Count() > 0 && ConfigUsarLiberarAlterarVendaDePDV.CampoNumerico == 2)
                {
                    return;
                }

                PesquisarProdutoDescricao("");
            }
        }

        /// <summary>
        /// Rejects zero or negative quantities and quantities above the remaining stock. The
        /// remaining stock shown is EstoqueAtual minus what the sale already holds for that code:
        /// 10 - 7.5 shows 2.5000. When valid, the flow moves to the price table if it has entries,
        /// else to the unit price.
        /// </summary>
        private void txtQuantidade_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (txtQuantidade.Value <= 0)
                {
                    EscreveDescricao("Quantidade não pode ser menor que R$ 0,001", "");
                }
                else if (!ValidarProdutoSemEstoque(produtoSelecionado, txtQuantidade.Value))
                {
                    EscreveDescricao($"Estoque insuficiente, estoque disponivel = {(produtoSelecionado.EstoqueAtual - venda.ObterSomaDasQuantidadesPorProdutoCodigo(produtoSelecionado.Codigo)).ToString("N4")}", "");

                }
                else
                {
                    EscreveDescricao(produtoSelecionado.Descricao + " - " + produtoSelecionado.UnidadeMedida, "");

                    txtQuantidade.Enabled = false;

                    txtQuantidade.BackColor = Color.White;

                    ItemAtual();

                    if (cmbTabelaPreco.Items.Count > 0)
                    {
                        FuncaoTabelaPreco();
                    }
                    else
                    {
                        FuncaoValorUnitario();
                    }
                }
            }
        }

        /// <summary>
        /// Enter copies the selected table entry's Valor into the unit price; with nothing selected
        /// the current price stays. Up or Down opens the list.
        /// </summary>
        private void cmbTabelaPreco_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbTabelaPreco.SelectedIndex >= 0)
                {
                    txtValorUnitario.Value = ((TabelaPrecoItem) cmbTabelaPreco.SelectedItem).Valor;
                }

                cmbTabelaPreco.Enabled = false;

                ItemAtual();
                FuncaoValorUnitario();
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                cmbTabelaPreco.DroppedDown = true;
            }
        }

        /// <summary>
        /// The unit price must be positive before the flow moves to the percentage discount.
        /// </summary>
        private void txtValorUnitario_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (txtValorUnitario.Value <= 0)
                {
                    EscreveDescricao("Valor Unitário não pode ser menor que R$ 0,01", "");
                }
                else
                {
                    EscreveDescricao(produtoSelecionado.Descricao + " - " + produtoSelecionado.UnidadeMedida, "");

                    txtValorUnitario.Enabled = false;
                    txtValorUnitario.BackColor = Color.White;
                    ItemAtual();
                    FuncaoDescontoPercentual();
                }
            }
        }

        /// <summary>
        /// CalculaValorDescontoReal returns -1 for a percentage of 100 or more. A positive result
        /// fills the money discount field before the flow moves on.
        /// </summary>
        private void txtDescontoPercentual_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    decimal descontoReal = CalculaValorDescontoReal();

                    if (descontoReal == -1)
                    {
                        EscreveDescricao("Valor Desc % não pode ser maior ou igual 100%", "");
                    }
                    else
                    {
                        EscreveDescricao(produtoSelecionado.Descricao + " - " + produtoSelecionado.UnidadeMedida, "");

                        txtDescontoPercentual.Enabled = false;
                        txtDescontoPercentual.BackColor = Color.White;

                        if (descontoReal > 0)
                        {
                            txtDescontoReal.Text = descontoReal.ToString("N");
                        }

                        ItemAtual();
                        FuncaoDescontoReal();
                    }
                }
                catch (Exception exception)
                {
                    if (!ResolverMovimentoPendente())
                        return;

                    if (!ResolverCaixaAberto())
                        return;

                    EscreveDescricao(exception.Message, "");
                }
            }
        }

        /// <summary>
        /// CalculaValorDescontoPercentual returns -2 when the money discount reaches the total. A
        /// positive percentage is truncated to two decimals, so 12.3456 shows as 12.34.
        /// </summary>
        private void txtDescontoReal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                decimal descPercentual = CalculaValorDescontoPercentual();

                if (descPercentual == -2)
                {
                    EscreveDescricao("Valor Desc R$ não pode ser maior ou igual Valor Total", "");
                }
                else
                {
                    EscreveDescricao(produtoSelecionado.Descricao + " - " + produtoSelecionado.UnidadeMedida, "");

                    txtDescontoReal.Enabled = false;
                    txtDescontoReal.BackColor = Color.White;

                    if (descPercentual > 0)
                    {
                        txtDescontoPercentual.Text = QuateTor.Domain.ValueObjects.Calculos.Calculos.Numerico.TruncadoValorComDuasCasasDecimais(descPercentual).ToString("N");
                    }

                    ItemAtual();
                    FuncaoValorItem();
                }
            }
        }

        /// <summary>
        /// Enter on the item value is the last step and adds the item to the sale and the grid.
        /// </summary>
        private void txtValorItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ChamarIncluirItem();
            }
        }

        /// <summary>
        /// Writes the current zero-based row index into the product field.
        /// </summary>
        private void dgvItens_SelectionChanged(object sender, EventArgs e)
        {
            txtProduto.Text = dgvItens.CurrentCell.RowIndex.ToString();
        }

        /// <summary>
        /// Enter on the grid in cancel mode cancels the current row by its index and redraws it as
        /// cancelled.
        /// </summary>
        private void dgvItens_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && cancelandoItem && dgvItens.Rows.Count > 0)
            {
                VendaItem vendaItemCancelado = CancelarItem(dgvItens.CurrentRow.Index);

                AtualizaCupomItemCanceladoGrid(vendaItemCancelado);
            }
        }

        #endregion

        /// <summary>
        /// X, numpad multiply or Shift+8 (an asterisk on common layouts) act as the quantity
        /// multiplier, but only in barcode mode 1.
        /// </summary>
        private void txtProduto_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.X ||
                e.KeyCode == Keys.Multiply ||
                (e.Shift && e.KeyCode == Keys.D8))
            {
                if (ConfigUtilizarCodigoBarras.CampoNumerico == 1)
                {
                    AplicarQuantidadeQuandoUtilizarCodigoBarras();
                }
            }
        }

        #endregion

        #region [ Eventos Componenete ]

        /// <summary>
        /// Shows the local time as hours and minutes.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            lblHora.Text = System.DateTime.Now.ToString("HH:mm");
        }

        #endregion

        #region [ DESIGNER ]

        /// <summary>
        /// Releases the component container (and so the timer) before the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates only the grid, its nine columns and the timer; the other controls come from the
        /// base form and are only positioned, styled and wired to handlers here. Column order must
        /// keep col_venda_item_id first, and KeyPreview is switched on so the form-level key
        /// handler runs before field handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFrenteCaixa01));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvItens = new System.Windows.Forms.DataGridView();
            this.col_venda_item_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_seq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_uni_med = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_quantidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_vl_unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_valor_total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_excluir_item = new System.Windows.Forms.DataGridViewImageColumn();
            this.timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbxImagemPropaganda)).BeginInit();
            this.gbxConsumidorCpfCnpj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxImagemFundo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItens)).BeginInit();
            this.SuspendLayout();
            this.lblStatusRetaguarda.AutoSize = false;
            this.lblStatusRetaguarda.Location = new System.Drawing.Point(540, 744);
            this.lblStatusRetaguarda.Size = new System.Drawing.Size(18, 21);
            this.lblStatusRetaguarda.Text = "";
            this.lblStatusSat.AutoSize = false;
            this.lblStatusSat.Location = new System.Drawing.Point(564, 744);
            this.lblStatusSat.Size = new System.Drawing.Size(19, 21);
            this.lblStatusSat.Text = "";
            this.lblVersao.Font = new System.Drawing.Font("Calibri", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersao.Location = new System.Drawing.Point(595, 744);
            this.lblVersao.Size = new System.Drawing.Size(76, 13);
            this.lblVersao.Text = "0000.00.00.0000";
            this.lblHora.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHora.Location = new System.Drawing.Point(474, 744);
            this.lblHora.Size = new System.Drawing.Size(49, 17);
            this.lblHora.Text = "00:00";
            this.lblHora.Visible = true;
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(390, 744);
            this.lblDate.Size = new System.Drawing.Size(37, 15);
            this.lblOperadorLogado.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperadorLogado.Location = new System.Drawing.Point(95, 744);
            this.lblOperadorLogado.Size = new System.Drawing.Size(38, 17);
            this.lblCaixa.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaixa.Location = new System.Drawing.Point(15, 744);
            this.lblCaixa.Size = new System.Drawing.Size(25, 17);
            this.lblMensagemInformativa.AutoSize = false;
            this.lblMensagemInformativa.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensagemInformativa.Location = new System.Drawing.Point(18, 676);
            this.lblMensagemInformativa.Size = new System.Drawing.Size(650, 38);
            this.lblMensagemInformativa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label5.Location = new System.Drawing.Point(890, 703);
            this.pbxImagemPropaganda.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pbxImagemPropaganda.Image = ((System.Drawing.Image)(resources.GetObject("pbxImagemPropaganda.Image")));
            this.pbxImagemPropaganda.Location = new System.Drawing.Point(21, 3);
            this.pbxImagemPropaganda.Size = new System.Drawing.Size(251, 126);
            this.pbxImagemPropaganda.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.txtQuantidade.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtQuantidade.Enabled = false;
            this.txtQuantidade.Location = new System.Drawing.Point(276, 297);
            this.txtQuantidade.Size = new System.Drawing.Size(124, 31);
            this.txtQuantidade.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQuantidade_KeyDown);
            this.lblDescricao1.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescricao1.Location = new System.Drawing.Point(18, 179);
            this.lblDescricao1.Size = new System.Drawing.Size(0, 30);
            this.lblDescricao1.Text = "";
            this.lblPedidos.Location = new System.Drawing.Point(890, 687);
            this.label4.Location = new System.Drawing.Point(776, 687);
            this.label4.Size = new System.Drawing.Size(104, 13);
            this.label4.Text = "F5 - Cancelar Venda";
            this.txtConsumidorCpfCnpj.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtConsumidorCpfCnpj.Size = new System.Drawing.Size(183, 23);
            this.txtConsumidorCpfCnpj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsumidorCpfCnpj_KeyDown);
            this.lblDescricao2.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescricao2.Location = new System.Drawing.Point(18, 205);
            this.lblDescricao2.Size = new System.Drawing.Size(0, 30);
            this.lblDescricao2.Text = "";
            this.gbxConsumidorCpfCnpj.Location = new System.Drawing.Point(811, 100);
            this.gbxConsumidorCpfCnpj.Size = new System.Drawing.Size(176, 42);
            this.txtValorTotalVenda.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValorTotalVenda.Location = new System.Drawing.Point(697, 589);
            this.txtValorTotalVenda.Size = new System.Drawing.Size(302, 63);
            this.cmbOperador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbOperador.Location = new System.Drawing.Point(661, 39);
            this.cmbOperador.Size = new System.Drawing.Size(336, 38);
            this.cmbOperador.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOperador_KeyDown);
            this.txtNomeCliente.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNomeCliente.Location = new System.Drawing.Point(308, 102);
            this.txtNomeCliente.Size = new System.Drawing.Size(497, 42);
            this.txtCliente.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCliente.Location = new System.Drawing.Point(309, 39);
            this.txtCliente.Size = new System.Drawing.Size(336, 31);
            this.txtCliente.TabStop = false;
            this.txtCliente.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCliente_KeyDown);
            this.txtProduto.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProduto.Location = new System.Drawing.Point(16, 296);
            this.txtProduto.Size = new System.Drawing.Size(240, 31);
            this.txtProduto.TabStop = false;
            this.txtProduto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProduto_KeyDown);
            this.txtProduto.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtProduto_KeyUp);
            this.label2.Location = new System.Drawing.Point(890, 672);
            this.label3.Location = new System.Drawing.Point(776, 703);
            this.label6.Location = new System.Drawing.Point(776, 672);
            this.label7.Location = new System.Drawing.Point(695, 703);
            this.label8.Location = new System.Drawing.Point(694, 687);
            this.label9.Location = new System.Drawing.Point(694, 672);
            this.txtDescontoReal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDescontoReal.Location = new System.Drawing.Point(788, 298);
            this.txtDescontoReal.Size = new System.Drawing.Size(85, 31);
            this.txtDescontoReal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDescontoReal_KeyDown);
            this.txtDescontoPercentual.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDescontoPercentual.Location = new System.Drawing.Point(690, 298);
            this.txtDescontoPercentual.Size = new System.Drawing.Size(81, 31);
            this.txtDescontoPercentual.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDescontoPercentual_KeyDown);
            this.txtValorUnitario.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValorUnitario.Location = new System.Drawing.Point(566, 298);
            this.txtValorUnitario.Size = new System.Drawing.Size(106, 31);
            this.txtValorUnitario.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtValorUnitario_KeyDown);
            this.cmbTabelaPreco.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbTabelaPreco.Location = new System.Drawing.Point(419, 294);
            this.cmbTabelaPreco.Size = new System.Drawing.Size(128, 33);
            this.cmbTabelaPreco.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTabelaPreco_KeyDown);
            this.txtValorItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValorItem.Location = new System.Drawing.Point(892, 294);
            this.txtValorItem.Size = new System.Drawing.Size(111, 31);
            this.txtValorItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtValorItem_KeyDown);
            this.pbxImagemFundo.ErrorImage = null;
            this.pbxImagemFundo.Image = ((System.Drawing.Image)(resources.GetObject("pbxImagemFundo.Image")));
            this.pbxImagemFundo.InitialImage = null;
            this.pbxImagemFundo.Size = new System.Drawing.Size(1022, 768);
            this.lblPacote.Location = new System.Drawing.Point(894, 3);
            this.dgvItens.AllowUserToAddRows = false;
            this.dgvItens.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvItens.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvItens.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItens.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvItens.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI Semibold", 8F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItens.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItens.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItens.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_venda_item_id,
            this.col_seq,
            this.col_codigo,
            this.col_descricao,
            this.col_uni_med,
            this.col_quantidade,
            this.col_vl_unit,
            this.col_valor_total,
            this.col_excluir_item});
            this.dgvItens.Location = new System.Drawing.Point(22, 366);
            this.dgvItens.MultiSelect = false;
            this.dgvItens.Name = "dgvItens";
            this.dgvItens.ReadOnly = true;
            this.dgvItens.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvItens.RowHeadersVisible = false;
            this.dgvItens.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.dgvItens.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItens.ShowEditingIcon = false;
            this.dgvItens.ShowRowErrors = false;
            this.dgvItens.Size = new System.Drawing.Size(646, 276);
            this.dgvItens.TabIndex = 163;
            this.dgvItens.TabStop = false;
            this.dgvItens.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvItens_KeyDown);
            this.dgvItens.SystemColorsChanged += new System.EventHandler(this.dgvItens_SelectionChanged);
            this.col_venda_item_id.HeaderText = "Venda Item Id";
            this.col_venda_item_id.Name = "col_venda_item_id";
            this.col_venda_item_id.ReadOnly = true;
            this.col_venda_item_id.Visible = false;
            this.col_seq.FillWeight = 35F;
            this.col_seq.HeaderText = "SEQ.";
            this.col_seq.Name = "col_seq";
            this.col_seq.ReadOnly = true;
            this.col_codigo.FillWeight = 95F;
            this.col_codigo.HeaderText = "CÓDIGO";
            this.col_codigo.Name = "col_codigo";
            this.col_codigo.ReadOnly = true;
            this.col_descricao.FillWeight = 250F;
            this.col_descricao.HeaderText = "PRODUTO";
            this.col_descricao.Name = "col_descricao";
            this.col_descricao.ReadOnly = true;
            this.col_uni_med.FillWeight = 50F;
            this.col_uni_med.HeaderText = "UNID.";
            this.col_uni_med.Name = "col_uni_med";
            this.col_uni_med.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N4";
            dataGridViewCellStyle2.NullValue = "0,00";
            this.col_quantidade.DefaultCellStyle = dataGridViewCellStyle2;
            this.col_quantidade.FillWeight = 50F;
            this.col_quantidade.HeaderText = "QUANT.";
            this.col_quantidade.Name = "col_quantidade";
            this.col_quantidade.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = "0,00";
            this.col_vl_unit.DefaultCellStyle = dataGridViewCellStyle3;
            this.col_vl_unit.FillWeight = 70F;
            this.col_vl_unit.HeaderText = "UNIT.";
            this.col_vl_unit.Name = "col_vl_unit";
            this.col_vl_unit.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = "0,00";
            this.col_valor_total.DefaultCellStyle = dataGridViewCellStyle4;
            this.col_valor_total.FillWeight = 85F;
            this.col_valor_total.HeaderText = "VAL. TOTAL";
            this.col_valor_total.Name = "col_valor_total";
            this.col_valor_total.ReadOnly = true;
            this.col_excluir_item.FillWeight = 30F;
            this.col_excluir_item.HeaderText = "";
            this.col_excluir_item.Name = "col_excluir_item";
            this.col_excluir_item.ReadOnly = true;
            this.col_excluir_item.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col_excluir_item.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.col_excluir_item.Visible = false;
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1022, 768);
            this.Controls.Add(this.dgvItens);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmFrenteCaixa01";
            this.Text = "PDV( Ponto de Venda )";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmFrenteCaixa01_KeyDown);
            this.Controls.SetChildIndex(this.pbxImagemFundo, 0);
            this.Controls.SetChildIndex(this.dgvItens, 0);
            this.Controls.SetChildIndex(this.txtValorItem, 0);
            this.Controls.SetChildIndex(this.cmbTabelaPreco, 0);
            this.Controls.SetChildIndex(this.txtValorUnitario, 0);
            this.Controls.SetChildIndex(this.txtDescontoPercentual, 0);
            this.Controls.SetChildIndex(this.txtDescontoReal, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtProduto, 0);
            this.Controls.SetChildIndex(this.txtCliente, 0);
            this.Controls.SetChildIndex(this.txtNomeCliente, 0);
            this.Controls.SetChildIndex(this.cmbOperador, 0);
            this.Controls.SetChildIndex(this.txtValorTotalVenda, 0);
            this.Controls.SetChildIndex(this.gbxConsumidorCpfCnpj, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.lblPedidos, 0);
            this.Controls.SetChildIndex(this.txtQuantidade, 0);
            this.Controls.SetChildIndex(this.pbxImagemPropaganda, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.lblMensagemInformativa, 0);
            this.Controls.SetChildIndex(this.lblCaixa, 0);
            this.Controls.SetChildIndex(this.lblOperadorLogado, 0);
            this.Controls.SetChildIndex(this.lblDate, 0);
            this.Controls.SetChildIndex(this.lblVersao, 0);
            this.Controls.SetChildIndex(this.lblStatusSat, 0);
            this.Controls.SetChildIndex(this.lblStatusRetaguarda, 0);
            this.Controls.SetChildIndex(this.lblDescricao1, 0);
            this.Controls.SetChildIndex(this.lblDescricao2, 0);
            this.Controls.SetChildIndex(this.lblPacote, 0);
            this.Controls.SetChildIndex(this.lblHora, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxImagemPropaganda)).EndInit();
            this.gbxConsumidorCpfCnpj.ResumeLayout(false);
            this.gbxConsumidorCpfCnpj.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxImagemFundo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItens)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
