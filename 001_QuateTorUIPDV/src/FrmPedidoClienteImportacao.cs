/*
 * Shows a point-of-sale dialog listing the company's customer orders and comandas that are open or
 * awaiting payment within the last 60 days. The operator can narrow the list by order code,
 * comanda or customer, tick orders in the grid and press F2 to merge them into one Venda. The
 * orders are loaded once into _pedidos and filtered in memory, and each grid row carries its model
 * in the hidden col_objeto column, which is where F2 reads the selection back. Confirming checks
 * that all ticked orders share one customer, marks them reserved, builds the Venda and closes the
 * form. If building fails the statuses are put back. ObterVendaComPedidos then returns the built
 * sale, or null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RalsaLia.Financeiro.Applications.Interfaces.PedidosCliente;
using RalsaLia.Financeiro.Applications.Models.PedidosCliente;
using QuateTor.Domain.Entities.Clientes;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Domain.Validation.Geral;
using QuateTor.UI.Comum.Classes;
using QuateTor.Infra.CrossCutting.IoC;

namespace QuateTor.UI.PDV
{
    public class FrmPedidoClienteImportacao : Form
    {
        private readonly IClienteService _clienteService;
        private readonly IOperadorService _operadorService;
        private readonly IProdutoService _produtoService;
        private readonly IPedidoClienteAppService _pedidoClienteAppService;

        /// <summary>
        /// Snapshot loaded only by ObterPedidosEComandas. Every search and unify lookup filters
        /// this list, so status changes made elsewhere after the form opens are not seen until it
        /// is reloaded.
        /// </summary>
        private List<PedidoClienteModel> _pedidos;

        private Operador _operador;
        private Pdv _pdv;
        private Empresa _empresa;
        /// <summary>
        /// Written by MontarVendaComPedidos and set back to null when a customer or product is not
        /// found, so ObterVendaComPedidos yields null after a failed import.
        /// </summary>
        private Venda vendaPedido;
        /// <summary>
        /// Set by F6/F7 and never cleared in this form. While true, Enter in the code or comanda
        /// field appends the match to the grid instead of replacing the grid with a search.
        /// </summary>
        private bool _unificarPedido;
        /// <summary>
        /// Lower bound of the order period: midnight of the opening day minus 60 days. For example,
        /// opening at 15:00 on day D gives 00:00 of day D-60.
        /// </summary>
        private DateTime dataIncial;
        private System.ComponentModel.IContainer components;

        private DataGridView dgvPedidosCliente;
        private Label lblDataHora;
        private Label lblPDV;
        public Label lblDescricao1;
        public Label lblDescricao2;
        private PictureBox pictureBox1;
        public Label label6;
        public Label label1;
        public SelbeMexComponentes.SisTextBox txtRazaoSocial;
        private Label lblOperador;
        private Label label2;
        private Label label3;
        public SelbeMexComponentes.SisTextBoxDecimal txtCodigoPedido;
        private Label label4;
        private DataGridViewCheckBoxColumn col_importar;
        private DataGridViewTextBoxColumn col_pedido_id;
        private DataGridViewTextBoxColumn col_id_empresa;
        private DataGridViewTextBoxColumn col_id_funcionario;
        private DataGridViewTextBoxColumn col_codigo_pedido;
        private DataGridViewTextBoxColumn col_comanda;
        private DataGridViewTextBoxColumn col_data_pedido;
        private DataGridViewTextBoxColumn col_id_cliente;
        private DataGridViewTextBoxColumn col_cliente;
        private DataGridViewTextBoxColumn col_valor_pedido;
        private DataGridViewTextBoxColumn col_objeto;
        public SelbeMexComponentes.SisTextBox txtComanda;
        public Label label5;
        public Label label7;
        public Label label8;
        public Label label9;

        public FrmPedidoClienteImportacao(Operador operador, IPedidoClienteAppService pedidoClienteAppService)
        {
            dataIncial = DateTime.Now.Date.AddDays(-60);
            _clienteService = CompositionRoot.Resolve<IClienteService>();
            _operadorService = CompositionRoot.Resolve<IOperadorService>();
            _produtoService = CompositionRoot.Resolve<IProdutoService>();
            _pedidoClienteAppService = pedidoClienteAppService;

            _operador = operador;
            
            // Read from static fields of the main cash screen, which must already be set, because
            // PreecherTela and ObterPedidosEComandas dereference them.
            _pdv = FrmFrenteCaixaGenerico.pdv;
            _empresa = FrmFrenteCaixaGenerico.EmpresaLogada;

            // Controls must exist before PreecherTela and Pesquisar write to them, so this call
            // has to come first.
            InitializeComponent();

            PreecherTela();

            ObterPedidosEComandas();

            // With every filter field empty and no customer, this lists every loaded order, none
            // of them ticked.
            Pesquisar(null);
        }

        public void limpaCamposDaTela()
        {
            LimparCliente();
            txtComanda.Text = string.Empty;
            txtCodigoPedido.Text = string.Empty;
        }
        public void ObterPedidosEComandas()
        {
            // Two queries over the same company and period, one per status. Open orders come first
            // and awaiting-payment ones are appended, and the period ends at the current moment.
            _pedidos = _pedidoClienteAppService.ObterTodosPedidosPorEmpresaStatusEPeriodo(PedidoClienteStatusModel.Aberto, _empresa.EmpresaId, dataIncial, DateTime.Now).ToList();

            foreach (var item in _pedidoClienteAppService.ObterTodosPedidosPorEmpresaStatusEPeriodo(PedidoClienteStatusModel.AguardandoPagamento, _empresa.EmpresaId, dataIncial, DateTime.Now).ToList())
            {
                _pedidos.Add(item);
            }
        }

        private void PreecherTela()
        {
            lblOperador.Text = _operador.Nome;
            lblPDV.Text = _pdv.PdvId.ToString("000");
            lblDataHora.Text = DateTime.Now.ToString("dd/MM/yyyy  HH:mm");

            MensagemInicial();
        }

        public void MensagemInicial()
        {
            EscreveDescricao("Selecione um ou mais pedidos e clique em F2", "para importar o(s) pedido(s).");
        }
        private void EscreveDescricao(string descricao1, string descricao2 = "")
        {
            lblDescricao1.Text = string.Empty;
            lblDescricao2.Text = string.Empty;

            // A whitespace-only second line is treated as empty, so the second label stays blank.
            // Trim requires descricao2 to be non-null, which the default "" covers.
            if (string.IsNullOrEmpty(descricao2.Trim()))
            {
                lblDescricao1.Text = descricao1;
            }
            else
            {
                lblDescricao1.Text = descricao1;
                lblDescricao2.Text = descricao2;
            }

            // Forces an immediate repaint, so the message shows even when more work follows on the
            // UI thread before the next paint.
            lblDescricao1.Refresh();
            lblDescricao2.Refresh();
        }

        /// <summary>
        /// The code field wins over the comanda field: comanda is ignored while code text is
        /// present. When the chosen filter matches at least one order, the rows are added already
        /// ticked. The customer filter applies only when the code field is empty, so it can combine
        /// with a comanda filter. Any exception shows an alert and closes the form.
        /// </summary>
        private void Pesquisar(Cliente cliente)
        {
            bool codigoOuComanda = false;
            try
            {
                // FindAll returns new lists, so filtering never changes the cached _pedidos
                // itself.
                List<PedidoClienteModel> pedidos = _pedidos;

                // Filtrar pelo codigo do pedido digitado na tela
                if (!StringValidacao.StringEstaVazia(txtCodigoPedido.Text))
                {
                    // Utilizar o método FindAll para filtrar os objetos
                    pedidos = pedidos.FindAll(x => x.CodigoPedido == txtCodigoPedido.Value);
                    if (pedidos.Count() > 0)
                    {
                        codigoOuComanda = true;
                    }
                }
                else if (!StringValidacao.StringEstaVazia(txtComanda.Text))
                {
                    // Utilizar o método FindAll para filtrar os objetos
                    pedidos = pedidos.FindAll(x => x.Comanda == txtComanda.Text);
                    if (pedidos.Count() > 0)
                    {
                        codigoOuComanda = true;
                    }
                }

                // Requires both a zero value and empty text in the code field; an order-code
                // search therefore ignores the chosen customer.
                if (cliente != null && txtCodigoPedido.Value == 0 && StringValidacao.StringEstaVazia(txtCodigoPedido.Text))
                {
                    pedidos = pedidos.FindAll(x => x.FornecedorCliente.FornecedorClienteId == cliente.ClienteId).OrderBy(x => x.PedidoClienteId).ToList();
                }

                // Each search replaces the grid contents rather than adding to them.
                dgvPedidosCliente.Rows.Clear();

                // Rows are shown newest id first, e.g. ids 12, 9 and 15 appear as 15, 12, 9.
                foreach (var pedido in pedidos.OrderByDescending(x => x.PedidoClienteId).ToList())
                {
                    IncluirPedidosNoGrid(pedido, codigoOuComanda);
                }

                if (pedidos.Count() == 0)
                {
                    EscreveDescricao("Não existem pedidos para serem importados!", "[ESC] sair");
                }
            }
            catch (Exception ex)
            {
                MensagemTelaWindowsForms.Alerta("Dificuldade ao tentar buscar pedidos\n" + ex.Message);
                Fechar();
            }
        }

        /// <summary>
        /// Values are positional and must follow the column order set in InitializeComponent:
        /// check, id, company, employee, code, comanda, date, customer id, customer name, total,
        /// model. Comandas show only their comanda text and other orders only their code. For the
        /// "CONSUMIDOR FINAL" customer the formatted CPF/CNPJ is appended in parentheses.
        /// </summary>
        public void IncluirPedidosNoGrid(PedidoClienteModel pedido, bool selecionado = false)
        {
            dgvPedidosCliente.AllowUserToAddRows = true;
            dgvPedidosCliente.Rows.Add(
               selecionado
               , pedido.PedidoClienteId
               , pedido.EmpresaId
               , pedido.FuncionarioId
               , pedido.EhComanda ? "" : pedido.CodigoPedido.ToString()
               , pedido.EhComanda ? pedido.Comanda : ""
               , pedido.DataPedido.ToString("dd/MM/yyyy")
               , pedido.FornecedorCliente.FornecedorClienteId
               , pedido.FornecedorCliente.RazaoSocial.Equals("CONSUMIDOR FINAL") ?
                    string.Format("{0} ({1})", pedido.FornecedorCliente.RazaoSocial, TextoFormatacao.CpfCnpjFormatacao(pedido.CfpCnpjConsumidor)) :
                    pedido.FornecedorCliente.RazaoSocial
               , pedido.ValorTotal
               , pedido);
            dgvPedidosCliente.AllowUserToAddRows = false;
        }
        /// <summary>
        /// Compares every order's customer id with the first one. An empty sequence makes
        /// FirstOrDefault return null and the next access throw, so callers pass at least one
        /// order; ObterPedidosSelecionados checks the count first.
        /// </summary>
        public bool VerificarSeTodosPedidosSaoDoMesmoCliente(IEnumerable<PedidoClienteModel> pedidosSelecionados)
        {
            var idCliente = pedidosSelecionados.FirstOrDefault().FornecedorCliente.FornecedorClienteId;
            foreach (PedidoClienteModel pedidoClienteModel in pedidosSelecionados)
            {
                if (pedidoClienteModel.FornecedorCliente.FornecedorClienteId != idCliente)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Null when F2 never completed an import or when building the sale failed.
        /// </summary>
        public Venda ObterVendaComPedidos()
        {
            return vendaPedido;
        }

        /// <summary>
        /// Header data (operator, seller, customer and consumer document) comes from the first
        /// order only. Surcharge, other costs and discount are summed over all orders. For example,
        /// freight 5 with other expenses 2, plus freight 0 with other expenses 3, gives ValorOutro
        /// 10. Items from every order are appended into the same sale.
        /// </summary>
        private Venda MontarVendaComPedidos(IEnumerable<PedidoClienteModel> pedidosSelecionados)
        {
            vendaPedido = new Venda();

            var primeiroElemento = pedidosSelecionados.FirstOrDefault();

            vendaPedido.Operador = _operadorService.ObterPorId(primeiroElemento.FuncionarioId);
            vendaPedido.Vendedor = _operadorService.ObterPorId(primeiroElemento.VendedorId);
            vendaPedido.PdvId = _pdv.PdvId;
            vendaPedido.Empresa = _empresa;
            
            // When the order's seller id does not resolve, the operator logged on the cash screen
            // becomes the seller.
            if (vendaPedido.Vendedor is null)
            {
                vendaPedido.Vendedor = FrmFrenteCaixaGenerico.operadorLogado;
            }

            // A customer id of zero or less leaves the sale without a Cliente, which is then sold
            // as consumer only.
            if (primeiroElemento.FornecedorCliente.FornecedorClienteId > 0)
            {
                vendaPedido.Cliente = _clienteService.ObterPorId(primeiroElemento.FornecedorCliente.FornecedorClienteId);

                // A positive id that is not registered locally aborts the whole import. The field
                // is cleared first so ObterVendaComPedidos cannot return a partial sale.
                if (vendaPedido.Cliente is null)
                {
                    vendaPedido = null;
                    throw new Exception(string.Format("O Cliente {0} - {1} não esta cadastrado no PDV!", primeiroElemento.FornecedorCliente.FornecedorClienteId, primeiroElemento.FornecedorCliente.RazaoSocial));
                }
            }
            vendaPedido.ConsumidorCpfCnpj = primeiroElemento.CfpCnpjConsumidor;


            vendaPedido.DefinirValorAcrescimo(pedidosSelecionados.Sum(x => x.ValorAcrescimo));
            vendaPedido.DefinirValorOutro(pedidosSelecionados.Sum(x => x.ValorOutrasDespesas + x.ValorFrete));
            vendaPedido.DefinirValorDesconto(pedidosSelecionados.Sum(x => x.ValorDesconto));
            // Masks are stripped after reading the first order's document, so the later emptiness
            // test sees the bare digits.
            vendaPedido.ConsumidorCpfCnpj = Texto.RemoveMascaras(vendaPedido.ConsumidorCpfCnpj);

            // With no consumer document on the order, the registered customer's CNPJ is used, or
            // the CPF when the CNPJ is empty.
            if (string.IsNullOrEmpty(vendaPedido.ConsumidorCpfCnpj) && !(vendaPedido.Cliente is null))
            {
                vendaPedido.ConsumidorCpfCnpj = string.IsNullOrEmpty(vendaPedido.Cliente.Cnpj) ?
                                                vendaPedido.Cliente.Cpf :
                                                vendaPedido.Cliente.Cnpj;
            }


            foreach (PedidoClienteModel pedido in pedidosSelecionados)
            {
                 // Each source order is linked to the sale and typed as Comanda or Pedido from its
                 // EhComanda flag.
                 vendaPedido.Pedidos.Add(new VendaPedido() {PedidoId = pedido.PedidoClienteId,
                                                TipoPedido = pedido.EhComanda ? EnumVendaPedidoTipo.Comanda : EnumVendaPedidoTipo.Pedido});

                foreach (PedidoClienteItemModel produto in pedido.Itens)
                {
                    // Products are looked up by their id converted to a code string. The first one
                    // not found aborts the import and discards the sale.
                    var produtoCadastrado = _produtoService.ObterPorCodigo(produto.ProdutoEmbalagem.ProdutoId.ToString());

                    if (produtoCadastrado is null)
                    {
                        vendaPedido = null;
                        throw new Exception(string.Format("O Produto {0} não esta cadastrado no PDV!", produto.ProdutoEmbalagem.ProdutoId));
                    }

                    VendaItem vendaItem = new VendaItem();

                    // Numbering is 1-based and continuous across orders: two items in the first
                    // order and three in the second give sequences 1 to 5.
                    vendaItem.SequenciaItem = vendaPedido.Itens.Count() + 1;
                    vendaItem.Produto.ProdutoGrupoId = produto.ProdutoEmbalagem.GrupoProdutoId;
                    vendaItem.Produto.EmbalagemId = produto.ProdutoEmbalagem.Embalagem.EmbalagemId;

                    vendaItem.Quantidade = produto.Quantidade;
                    vendaItem.UnidadeMedida = produto.ProdutoEmbalagem.Embalagem.UnidadeMedida;
                    vendaItem.ValorDesconto = produto.ValorDesconto;
                    vendaItem.ValorUnitario = produto.ValorProduto;
                    vendaItem.ValorAcrescimo = produto.ValorAcrescimo;
                    vendaItem.ValorOutro = produto.ValorOutro;

                    // NCM and tax rates come from the locally registered product, not from the
                    // order item.
                    vendaItem.DefinirNcm(new VendaItemNcm()
                    {
                        Codigo = produtoCadastrado.Ncm.Codigo,
                        Excecao = produtoCadastrado.Ncm.Excecao,
                        AliquotaNacionalFederal = produtoCadastrado.Ncm.AliquotaNacionalFederal,
                        AliquotaImportadoFederal = produtoCadastrado.Ncm.AliquotaImportadoFederal,
                        AliquotaEstadual = produtoCadastrado.Ncm.AliquotaEstadual,
                        AliquotaMunicipal = produtoCadastrado.Ncm.AliquotaMunicipal,
                        Versao = produtoCadastrado.Ncm.Versao
                    });

                    // PIS and COFINS both receive the item quantity as the quantity sold.
                    vendaItem.Imposto.Pis.QuantidadeVendida = produto.Quantidade;
                    vendaItem.Imposto.Cofins.QuantidadeVendida = produto.Quantidade;
                    vendaItem.Ativo = true;

                    vendaItem.Produto = produtoCadastrado;
                    // Back-reference to the owning sale, set on every item.
                    vendaItem.Venda = vendaPedido;

                    vendaPedido.Itens.Add(vendaItem);
                }
            }
            return vendaPedido;
        }

        /// <summary>
        /// Toggles the tick on the focused row by parsing the cell's text. It works because
        /// IncluirPedidosNoGrid always stores a bool there.
        /// </summary>
        public void MarcarDesmarcar()
        {            
            if (dgvPedidosCliente.CurrentRow == null)
            {
                return;
            }

            if (bool.Parse(dgvPedidosCliente.CurrentRow.Cells["col_importar"].Value.ToString()) == true)
            {
                dgvPedidosCliente.CurrentRow.Cells["col_importar"].Value = false;
            }
            else
            {
                dgvPedidosCliente.CurrentRow.Cells["col_importar"].Value = true;
            }
        }

        private void LimparCliente()
        {
            txtRazaoSocial.Text = "";
        }

        /// <summary>
        /// F2 handler. It gathers ticked rows, requires at least one and a single customer,
        /// reserves the orders, builds the sale and closes. Any early return leaves the form open
        /// with the grid unchanged.
        /// </summary>
        private void ObterPedidosSelecionados()
        {
            if (dgvPedidosCliente.Rows.Count > 0)
            {
                ICollection<PedidoClienteModel> pedidosSelecionados = new List<PedidoClienteModel>();
                foreach (DataGridViewRow row in dgvPedidosCliente.Rows)
                {
                    if (bool.Parse(row.Cells["col_importar"].Value.ToString()) == true)
                    {
                        var objeto = (PedidoClienteModel)row.Cells["col_objeto"].Value;
                        pedidosSelecionados.Add(objeto);
                    }
                }

                //verificar aqui se pedidos são todos do mesmo cliente
                if (pedidosSelecionados.Count() == 0)
                {
                    // No ticked row: nothing happens and no message is shown.
                    return;
                }

                if (!VerificarSeTodosPedidosSaoDoMesmoCliente(pedidosSelecionados))
                {
                    EscreveDescricao("Os pedidos selecionados são de clientes diferentes !", "Para agrupar os pedidos devem ser do mesmo cliente!");
                    return;
                }

                // Reservation happens before the sale is built, so a failure below must undo it,
                // which the catch block does.
                AlterarStatusDessesPedidosParaReservado(pedidosSelecionados);

                try
                {
                    MontarVendaComPedidos(pedidosSelecionados);
                }
                catch (Exception ex)
                {
                    // Undo is chosen by order type, not by the status the order had before:
                    // comandas go back to awaiting payment and other orders go back to open.
                    foreach (PedidoClienteModel pedido in pedidosSelecionados)
                    {
                        if (pedido.EhComanda)
                        {
                            _pedidoClienteAppService.AlterarParaStatusAguardandoPagamento(pedido.PedidoClienteId, _empresa.EmpresaId);
                        }
                        else
                        {
                            _pedidoClienteAppService.AlterarParaStatusAberto(pedido.PedidoClienteId, _empresa.EmpresaId);
                        }
                    }

                    EscreveDescricao(ex.Message, "");
                    
                    return;
                }


                // The form closes only after the sale was built without an exception.
                Fechar();
            }

            return;
        }

        private void AlterarStatusDessesPedidosParaReservado(IEnumerable<PedidoClienteModel> pedidos)
        {
            foreach (PedidoClienteModel pedido in pedidos)
            {
                _pedidoClienteAppService.AlterarParaStatusReservado(pedido.PedidoClienteId, _empresa.EmpresaId);
            }
            
        }

        /// <summary>
        /// Opens the customer search modally, pre-filled with the given text. A null confirmed
        /// customer means the operator left without choosing, and the list is not changed.
        /// Otherwise the name (or the trade name when the name is empty) is shown and the list is
        /// filtered by that customer.
        /// </summary>
        private void ChamarTelaPesquisarCliente(string razaoSocial = "")
        {
            FrmClientePesquisa frmClientePesquisa = new FrmClientePesquisa(_clienteService, razaoSocial);
            frmClientePesquisa.ShowDialog();

            //Cliente NÃO selecionado, Retornar.
            if (frmClientePesquisa.clienteConfirmado is null)
            {
                return;
            }

            txtRazaoSocial.Text = string.IsNullOrEmpty(frmClientePesquisa.clienteConfirmado.RazaoSocial) ?
                                    frmClientePesquisa.clienteConfirmado.NomeFantasia :
                                    frmClientePesquisa.clienteConfirmado.RazaoSocial;
            Pesquisar(frmClientePesquisa.clienteConfirmado);

        }
        public void Fechar()
        {
            Close();
        }

        /// <summary>
        /// Enters unify mode: clears the fields and the grid, then puts focus on the code field for
        /// orders or the comanda field for comandas. From then on rows are added one at a time by
        /// pressing Enter.
        /// </summary>
        public void UnificarPedido(bool ehPedido)
        {
            _unificarPedido = true;
            limpaCamposDaTela();
            dgvPedidosCliente.Rows.Clear();

            if (ehPedido)
            {
                txtCodigoPedido.Focus();
            }
            else
            {
                txtComanda.Focus();
            }
        }

        /// <summary>
        /// Takes the first cached order matching the typed code or comanda. It is added ticked
        /// unless a ticked row with the same id already exists. The fields are cleared after adding
        /// so the next one can be typed, and when nothing matches the fields keep their text.
        /// </summary>
        public void IncluirPedidoUnificadoNoGrid(bool ehPedido)
        {
            IEnumerable<PedidoClienteModel> pedidos = _pedidos;
            PedidoClienteModel pedido = null;

            if (ehPedido)
            {
                // Utilizar o método FirstOrDefault para filtrar os objetos
                pedido = pedidos.FirstOrDefault(x => x.CodigoPedido == txtCodigoPedido.Value);
            }
            else
            {
                // Utilizar o método FirstOrDefault para filtrar os objetos
                pedido = pedidos.FirstOrDefault(x => x.Comanda == txtComanda.Text);
            }

            if (pedido != null)
            {
                // Adicionar o objeto no grid
                if (!VerificarSePedidoJaEstaSelecionado(pedido.PedidoClienteId))
                {
                    IncluirPedidosNoGrid(pedido, true);
                    limpaCamposDaTela();
                }
            }
        }

        /// <summary>
        /// Scans every row, parsing the hidden id and the check cell. Only a row that is both the
        /// same id and ticked counts.
        /// </summary>
        public bool VerificarSePedidoJaEstaSelecionado(int pedidoId)
        {

            for (int i = 0; i < dgvPedidosCliente.Rows.Count; i++)
            {
                var idGrid = int.Parse(dgvPedidosCliente.Rows[i].Cells["col_pedido_id"].Value.ToString());
                var selecionado = bool.Parse(dgvPedidosCliente.Rows[i].Cells["col_importar"].Value.ToString());
                if (idGrid == pedidoId && selecionado)
                {
                    return true;
                }
            }

            return false;
        }

        #region Eventos

        /// <summary>
        /// KeyPreview is on, so these keys reach the form whichever control has focus. F5 clears
        /// only the customer text; any code or comanda still typed keeps filtering the relisted
        /// orders.
        /// </summary>
        private void FrmPedidoClienteImportacao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                ObterPedidosSelecionados();
            }
            else if (e.KeyCode == Keys.F4)
            {
                ChamarTelaPesquisarCliente();
            }
            else if (e.KeyCode == Keys.F5)
            {
                LimparCliente();
                Pesquisar(null);
            }
            else if (e.KeyCode == Keys.F6)
            {
                UnificarPedido(true);
            }
            else if (e.KeyCode == Keys.F7)
            {
                UnificarPedido(false);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Fechar();
            }
        }
        private void dgvPedidosCliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                MarcarDesmarcar();
            }
            else if (e.KeyCode == Keys.Up && dgvPedidosCliente.CurrentRow != null && dgvPedidosCliente.CurrentRow.Index == 0)
            {
                txtCodigoPedido.Focus();
            }
        }
        private void dgvPedidosCliente_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Enter first tries a direct lookup by the typed text. When that fails, the search dialog
        /// opens pre-filled, and it then handles the filtering.
        /// </summary>
        private void txtRazaoSocial_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ClientePesquisa clientePesquisa = new ClientePesquisa(_clienteService);
                Cliente cliente = clientePesquisa.ObterCliente(txtRazaoSocial.Text);

                //Cliente NÃO encontrado, chamar a tela de pesquisa e retornar.
                if (cliente is null)
                {
                    ChamarTelaPesquisarCliente(txtRazaoSocial.Text);
                    return;
                }

                txtRazaoSocial.Text = string.IsNullOrEmpty(cliente.RazaoSocial) ?
                                        cliente.NomeFantasia :
                                        cliente.RazaoSocial;
                Pesquisar(cliente);
            }
            else if (e.KeyCode == Keys.Down)
            {
                dgvPedidosCliente.Focus();
            }
            else if (e.KeyCode == Keys.Left)
            {
                txtComanda.Focus();
            }
        }

        private void txtCodigoPedido_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a positive code triggers a search or, in unify mode, an append.
            if (e.KeyCode == Keys.Return && txtCodigoPedido.Value > 0)
            {
                if (_unificarPedido)
                {
                    IncluirPedidoUnificadoNoGrid(true);
                }
                else
                {
                    Pesquisar(null);
                }
            }
            else if ((e.KeyCode == Keys.Return && txtCodigoPedido.Value == 0) || e.KeyCode == Keys.Right)
            {
                txtComanda.Focus();
            }
            else if (e.KeyCode == Keys.Down)
            {
                dgvPedidosCliente.Focus();
            }
        }

        private void dgvPedidosCliente_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void txtComanda_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with comanda text searches or appends. Enter on an empty comanda matches none
            // of the branches and does nothing. Left, Right and Down move focus to the code field,
            // the customer field and the grid.
            if (e.KeyCode == Keys.Return && !StringValidacao.StringEstaVazia(txtComanda.Text))
            {
                if (_unificarPedido)
                {
                    IncluirPedidoUnificadoNoGrid(false);
                }
                else
                {
                    Pesquisar(null);
                }
            }
            else if ((e.KeyCode == Keys.Return && !StringValidacao.StringEstaVazia(txtComanda.Text)) || e.KeyCode == Keys.Left)
            {
                txtCodigoPedido.Focus();
            }
            else if ((e.KeyCode == Keys.Return && !StringValidacao.StringEstaVazia(txtComanda.Text)) || e.KeyCode == Keys.Right)
            {
                txtRazaoSocial.Focus();
            }
            else if (e.KeyCode == Keys.Down)
            {
                dgvPedidosCliente.Focus();
            }
        }
        #endregion Eventos

        /// <summary>
        /// Disposes the designer component container when present, then the form's own resources.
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
        /// Designer layout. The grid column order set here is the positional order
        /// IncluirPedidosNoGrid relies on, and the hidden columns keep the id, company, employee,
        /// customer id and model per row.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPedidoClienteImportacao));
            this.dgvPedidosCliente = new DataGridView();
            this.col_importar = new DataGridViewCheckBoxColumn();
            this.col_pedido_id = new DataGridViewTextBoxColumn();
            this.col_id_empresa = new DataGridViewTextBoxColumn();
            this.col_id_funcionario = new DataGridViewTextBoxColumn();
            this.col_codigo_pedido = new DataGridViewTextBoxColumn();
            this.col_comanda = new DataGridViewTextBoxColumn();
            this.col_data_pedido = new DataGridViewTextBoxColumn();
            this.col_id_cliente = new DataGridViewTextBoxColumn();
            this.col_cliente = new DataGridViewTextBoxColumn();
            this.col_valor_pedido = new DataGridViewTextBoxColumn();
            this.col_objeto = new DataGridViewTextBoxColumn();
            this.lblDataHora = new Label();
            this.lblPDV = new Label();
            this.lblDescricao1 = new Label();
            this.lblDescricao2 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label6 = new Label();
            this.label1 = new Label();
            this.txtRazaoSocial = new SelbeMexComponentes.SisTextBox();
            this.lblOperador = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtCodigoPedido = new SelbeMexComponentes.SisTextBoxDecimal();
            this.label4 = new Label();
            this.txtComanda = new SelbeMexComponentes.SisTextBox();
            this.label5 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPedidosCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            //
            // dgvPedidosCliente
            //
            this.dgvPedidosCliente.AllowUserToAddRows = false;
            this.dgvPedidosCliente.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPedidosCliente.BackgroundColor = Color.White;
            this.dgvPedidosCliente.BorderStyle = BorderStyle.None;
            this.dgvPedidosCliente.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgvPedidosCliente.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvPedidosCliente.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPedidosCliente.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPedidosCliente.Columns.AddRange(new DataGridViewColumn[] {
            this.col_importar,
            this.col_pedido_id,
            this.col_id_empresa,
            this.col_id_funcionario,
            this.col_codigo_pedido,
            this.col_comanda,
            this.col_data_pedido,
            this.col_id_cliente,
            this.col_cliente,
            this.col_valor_pedido,
            this.col_objeto});
            this.dgvPedidosCliente.Location = new Point(30, 206);
            this.dgvPedidosCliente.MultiSelect = false;
            this.dgvPedidosCliente.Name = "dgvPedidosCliente";
            this.dgvPedidosCliente.RowHeadersVisible = false;
            this.dgvPedidosCliente.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPedidosCliente.Size = new Size(739, 267);
            this.dgvPedidosCliente.TabIndex = 3;
            this.dgvPedidosCliente.CellClick += new DataGridViewCellEventHandler(this.dgvPedidosCliente_CellClick);
            this.dgvPedidosCliente.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dgvPedidosCliente_CellMouseClick);
            this.dgvPedidosCliente.KeyDown += new KeyEventHandler(this.dgvPedidosCliente_KeyDown);
            //
            // col_importar
            //
            this.col_importar.HeaderText = "Importar";
            this.col_importar.Name = "col_importar";
            //
            // col_pedido_id
            //
            this.col_pedido_id.HeaderText = "Id";
            this.col_pedido_id.Name = "col_pedido_id";
            this.col_pedido_id.ReadOnly = true;
            this.col_pedido_id.Visible = false;
            //
            // col_id_empresa
            //
            this.col_id_empresa.HeaderText = "id_empresa";
            this.col_id_empresa.Name = "col_id_empresa";
            this.col_id_empresa.ReadOnly = true;
            this.col_id_empresa.Visible = false;
            //
            // col_id_funcionario
            //
            this.col_id_funcionario.HeaderText = "id_funcionario";
            this.col_id_funcionario.Name = "col_id_funcionario";
            this.col_id_funcionario.ReadOnly = true;
            this.col_id_funcionario.Visible = false;
            //
            // col_codigo_pedido
            //
            this.col_codigo_pedido.HeaderText = "Código";
            this.col_codigo_pedido.Name = "col_codigo_pedido";
            this.col_codigo_pedido.ReadOnly = true;
            //
            // col_comanda
            //
            this.col_comanda.HeaderText = "Comanda";
            this.col_comanda.Name = "col_comanda";
            this.col_comanda.ReadOnly = true;
            //
            // col_data_pedido
            //
            this.col_data_pedido.FillWeight = 80F;
            this.col_data_pedido.HeaderText = "Data";
            this.col_data_pedido.Name = "col_data_pedido";
            this.col_data_pedido.ReadOnly = true;
            //
            // col_id_cliente
            //
            this.col_id_cliente.HeaderText = "id_cliente";
            this.col_id_cliente.Name = "col_id_cliente";
            this.col_id_cliente.ReadOnly = true;
            this.col_id_cliente.Visible = false;
            //
            // col_cliente
            //
            this.col_cliente.FillWeight = 270F;
            this.col_cliente.HeaderText = "Cliente";
            this.col_cliente.Name = "col_cliente";
            //
            // col_valor_pedido
            //
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N";
            this.col_valor_pedido.DefaultCellStyle = dataGridViewCellStyle2;
            this.col_valor_pedido.FillWeight = 120F;
            this.col_valor_pedido.HeaderText = "Valor Total";
            this.col_valor_pedido.Name = "col_valor_pedido";
            this.col_valor_pedido.ReadOnly = true;
            //
            // col_objeto
            //
            this.col_objeto.HeaderText = "objeto";
            this.col_objeto.Name = "col_objeto";
            this.col_objeto.ReadOnly = true;
            this.col_objeto.Visible = false;
            //
            // lblDataHora
            //
            this.lblDataHora.AutoSize = true;
            this.lblDataHora.Font = new Font("Segoe UI", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDataHora.Location = new Point(294, 517);
            this.lblDataHora.Name = "lblDataHora";
            this.lblDataHora.Size = new Size(124, 28);
            this.lblDataHora.TabIndex = 164;
            this.lblDataHora.Text = "Data / Hora";
            //
            // lblPDV
            //
            this.lblPDV.AutoSize = true;
            this.lblPDV.Font = new Font("Segoe UI", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblPDV.Location = new Point(551, 519);
            this.lblPDV.Name = "lblPDV";
            this.lblPDV.Size = new Size(52, 28);
            this.lblPDV.TabIndex = 163;
            this.lblPDV.Text = "PDV";
            //
            // lblDescricao1
            //
            this.lblDescricao1.BackColor = Color.White;
            this.lblDescricao1.Font = new Font("Segoe UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDescricao1.Location = new Point(34, 48);
            this.lblDescricao1.Name = "lblDescricao1";
            this.lblDescricao1.Size = new Size(730, 40);
            this.lblDescricao1.TabIndex = 159;
            this.lblDescricao1.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblDescricao2
            //
            this.lblDescricao2.BackColor = Color.White;
            this.lblDescricao2.Font = new Font("Segoe UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDescricao2.Location = new Point(34, 93);
            this.lblDescricao2.Name = "lblDescricao2";
            this.lblDescricao2.Size = new Size(730, 35);
            this.lblDescricao2.TabIndex = 160;
            //
            // pictureBox1
            //
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(798, 597);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 161;
            this.pictureBox1.TabStop = false;
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.BackColor = SystemColors.Window;
            this.label6.Location = new Point(376, 575);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 13);
            this.label6.TabIndex = 167;
            this.label6.Text = "F4 - Clientes";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.BackColor = SystemColors.Window;
            this.label1.Location = new Point(447, 575);
            this.label1.Name = "label1";
            this.label1.Size = new Size(94, 13);
            this.label1.TabIndex = 168;
            this.label1.Text = "F5 - Limpar Cliente";
            //
            // txtRazaoSocial
            //
            this.txtRazaoSocial.BackColor = SystemColors.Window;
            this.txtRazaoSocial.BorderStyle = BorderStyle.None;
            this.txtRazaoSocial.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRazaoSocial.Location = new Point(492, 149);
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Size = new Size(275, 31);
            this.txtRazaoSocial.TabIndex = 1;
            this.txtRazaoSocial.TrocaBackColorRecebendoFoco = false;
            this.txtRazaoSocial.KeyDown += new KeyEventHandler(this.txtRazaoSocial_KeyDown);
            //
            // lblOperador
            //
            this.lblOperador.AutoSize = true;
            this.lblOperador.Font = new Font("Segoe UI", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblOperador.Location = new Point(32, 519);
            this.lblOperador.Name = "lblOperador";
            this.lblOperador.Size = new Size(101, 28);
            this.lblOperador.TabIndex = 162;
            this.lblOperador.Text = "Operador";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Segoe UI", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(32, 147);
            this.label2.Name = "label2";
            this.label2.Size = new Size(81, 28);
            this.label2.TabIndex = 169;
            this.label2.Text = "Pedido:";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Segoe UI", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(408, 147);
            this.label3.Name = "label3";
            this.label3.Size = new Size(78, 28);
            this.label3.TabIndex = 2;
            this.label3.Text = "Cliente";
            //
            // txtCodigoPedido
            //
            this.txtCodigoPedido.BackColor = Color.White;
            this.txtCodigoPedido.BorderStyle = BorderStyle.None;
            this.txtCodigoPedido.CasasDecimais = ((short)(0));
            this.txtCodigoPedido.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoPedido.Location = new Point(116, 149);
            this.txtCodigoPedido.Name = "txtCodigoPedido";
            this.txtCodigoPedido.RightToLeft = RightToLeft.Yes;
            this.txtCodigoPedido.Size = new Size(85, 31);
            this.txtCodigoPedido.TabIndex = 0;
            this.txtCodigoPedido.TextAlign = HorizontalAlignment.Center;
            this.txtCodigoPedido.TrocaBackColorRecebendoFoco = false;
            this.txtCodigoPedido.Value = 0M;
            this.txtCodigoPedido.KeyDown += new KeyEventHandler(this.txtCodigoPedido_KeyDown);
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Segoe UI", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(207, 147);
            this.label4.Name = "label4";
            this.label4.Size = new Size(105, 28);
            this.label4.TabIndex = 172;
            this.label4.Text = "Comanda:";
            //
            // txtComanda
            //
            this.txtComanda.BackColor = SystemColors.Window;
            this.txtComanda.BorderStyle = BorderStyle.None;
            this.txtComanda.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtComanda.Location = new Point(318, 147);
            this.txtComanda.Name = "txtComanda";
            this.txtComanda.Size = new Size(84, 31);
            this.txtComanda.TabIndex = 1;
            this.txtComanda.TrocaBackColorRecebendoFoco = false;
            this.txtComanda.KeyDown += new KeyEventHandler(this.txtComanda_KeyDown);
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.BackColor = SystemColors.Window;
            this.label5.Location = new Point(263, 575);
            this.label5.Name = "label5";
            this.label5.Size = new Size(107, 13);
            this.label5.TabIndex = 173;
            this.label5.Text = "F2 - Importar Pedidos";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.BackColor = SystemColors.Window;
            this.label7.Location = new Point(547, 575);
            this.label7.Name = "label7";
            this.label7.Size = new Size(105, 13);
            this.label7.TabIndex = 174;
            this.label7.Text = "F6 - Unificar Pedidos";
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.BackColor = SystemColors.Window;
            this.label8.Location = new Point(658, 575);
            this.label8.Name = "label8";
            this.label8.Size = new Size(117, 13);
            this.label8.TabIndex = 175;
            this.label8.Text = "F7 - Unificar Comandas";
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.BackColor = SystemColors.Window;
            this.label9.Location = new Point(178, 575);
            this.label9.Name = "label9";
            this.label9.Size = new Size(79, 13);
            this.label9.TabIndex = 176;
            this.label9.Text = "ESC - Cancelar";
            //
            // FrmPedidoClienteImportacao
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(798, 597);
            this.ControlBox = false;
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtComanda);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtCodigoPedido);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtRazaoSocial);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dgvPedidosCliente);
            this.Controls.Add(this.lblDataHora);
            this.Controls.Add(this.lblPDV);
            this.Controls.Add(this.lblOperador);
            this.Controls.Add(this.lblDescricao1);
            this.Controls.Add(this.lblDescricao2);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "FrmPedidoClienteImportacao";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyDown += new KeyEventHandler(this.FrmPedidoClienteImportacao_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPedidosCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
