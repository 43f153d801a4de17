/*
 * Turns a point-of-sale sale into an NFC-e outbound invoice in the financial system, and shows
 * which sales were synchronized and which failed. SincronizarNotaFiscalSaidaNfce builds the model
 * from the Ob* helpers: invoice header and items with taxes, linked orders, cash-type payments and
 * term receivables. It then sends the model and reports the outcome through RetornoService rather
 * than by throwing. A separate local record per sale tracks sync status and error history through
 * the Incluir/Alterar/Obter wrappers. The PreencherGrid* methods read that record, filter it by
 * the two date pickers and fill the tabs. The cached initial NFC-e configuration supplies series
 * and number and is updated when numbering rolls over.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RalsaLia.Common.ValueObjects;
using RalsaLia.Financeiro.Applications.Interfaces.Escritorios;
using RalsaLia.Financeiro.Applications.Interfaces.Historicos;
using RalsaLia.Financeiro.Applications.Interfaces.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Applications.Interfaces.Produtos;
using RalsaLia.Financeiro.Applications.Models.Bancarios;
using RalsaLia.Financeiro.Applications.Models.ContasPagarReceber;
using RalsaLia.Financeiro.Applications.Models.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Applications.Models.PedidosCliente;
using RalsaLia.Financeiro.Applications.Models.Produtos;
using RalsaLia.Common.ValueObjects.Enderecos;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.UI.Comum.Classes;
using RalsaLia.Common.Domain.Impostos;
using QuateTor.Domain.Entities.Nfces;
using QuateTor.Domain.Interfaces.Services.NFces;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Domain.Enums;
using Unity;

namespace QuateTor.UI.Comum.Views
{
    /// <summary>
    /// Window and sync helper in one type; callers use its public methods both to push sales and to
    /// refresh the grids.
    /// </summary>
    public class FrmNFCeSincronismoFinanceiro : Form
    {
        #region Atributos

        /// <summary>
        /// Financial-side NFC-e service; checks for an existing invoice per sale and PDV, and
        /// includes, cancels or deletes it.
        /// </summary>
        private readonly INotaFiscalSaidaNfceAppService _notaFiscalSaidaNfceAppService;
        /// <summary>
        /// Local store of per-sale sync status and error history that the grids read.
        /// </summary>
        private readonly INfceSincronismoFinanceiroService _nfceSincronismoFinanceiroService;
        private readonly IVendaService _vendaService;

        /// <summary>
        /// Resolved in the constructor but not read by any member here.
        /// </summary>
        private readonly INotaFiscalSaidaAppService _notaFiscalSaidaAppService;
        private readonly IProdutoFichaEstoqueAppService _produtoFichaEstoqueAppService;
        private readonly IEscritorioAppService _escritorioAppService;
        /// <summary>
        /// Supplies the company's history ids that tag each cash or term payment.
        /// </summary>
        private readonly IHistoricoConfiguracaoAppService _historicoConfiguracaoAppService;

        private readonly INfceConfiguracaoInicialService _nfceConfiguracaoInicialService;
        /// <summary>
        /// Cached configuration loaded once at construction; ObterNfSaida reads its series and
        /// number, and the two numbering methods change it in place.
        /// </summary>
        private NfceConfiguracaoInicial _nfceConfiguracaoInicial;

        #endregion

        #region Controles

        private IContainer components;
        private Panel pnlTopo;
        private Label lblTituloForm;
        public GroupBox groupBox1;
        private DateTimePicker dtpInicial;
        private Label label4;
        private DateTimePicker dtpFinal;
        private Label label1;
        private Button btnPesquisa;
        private TabControl tabControl;
        private TabPage tabNaoSincronizadas;
        private DataGridView dgvNaoSincronizadasHistorico;
        private DataGridViewTextBoxColumn col_id_sinc_hist;
        private DataGridViewTextBoxColumn col_id_cfe_sinc;
        private DataGridViewTextBoxColumn col_data_hist;
        private DataGridViewTextBoxColumn col_descricao;
        private DataGridView dgvNaoSincronizadas;
        private DataGridViewTextBoxColumn col_id;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn col_sincronismo_status;
        private DataGridViewTextBoxColumn col_itens;
        private TabPage tabSincronizadas;
        private DataGridView dgvSincronizadas;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private Panel panel2;
        private Label lblQtdRegistros;
        private Label lblFinanceiro;
        private Button btnAtualizar;
        private Button btnFechar;
        private ContextMenuStrip cxmNaoSincronizadas;
        private ToolStripMenuItem tsmTentarReeinviar;
        private ToolStripMenuItem tentarSincronizarNovamenteToolStripMenuItem;
        private Timer timer;

        #endregion

        #region Propriedades
        /// <summary>
        /// Outcome of the last Sincronizar* call; callers read Sucesso and Mensagem after each
        /// call, because those methods catch exceptions instead of rethrowing.
        /// </summary>
        public RetornoService RetornoService { get; set; }
        #endregion

        /// <summary>
        /// Services come from two containers and must be resolved before ObterConfiguracaoInicial
        /// uses _nfceConfiguracaoInicialService; RetornoService is created here so the sync methods
        /// can write to it from the first call.
        /// </summary>
        public FrmNFCeSincronismoFinanceiro()
        {
            _nfceSincronismoFinanceiroService = CompositionRoot.Resolve<INfceSincronismoFinanceiroService>();
            _vendaService = CompositionRoot.Resolve<IVendaService>();
            _nfceConfiguracaoInicialService = CompositionRoot.Resolve<INfceConfiguracaoInicialService>();


            _notaFiscalSaidaNfceAppService = StartUnity.container.Resolve<INotaFiscalSaidaNfceAppService>();
            _notaFiscalSaidaAppService = StartUnity.container.Resolve<INotaFiscalSaidaAppService>();
            _produtoFichaEstoqueAppService = StartUnity.container.Resolve<IProdutoFichaEstoqueAppService>();
            _escritorioAppService = StartUnity.container.Resolve<IEscritorioAppService>();
            _historicoConfiguracaoAppService = StartUnity.container.Resolve<IHistoricoConfiguracaoAppService>();
            InitializeComponent();
            RetornoService = new RetornoService();
            ObterConfiguracaoInicial();
        }

        public void ObterConfiguracaoInicial()
        {
            // Replaces the cached copy, so call it again if the configuration was changed
            // elsewhere and the new series or number must be used.
            _nfceConfiguracaoInicial = _nfceConfiguracaoInicialService.ObterConfiguracao();
        }

        /// <summary>
        /// Probes the financial database by asking for the office record; any exception counts as
        /// unreachable, which turns on the timer, shows the red status text and an alert, and
        /// returns false.
        /// </summary>
        public bool VerificarSeFinanceiroEstaAcessivel()
        {
            try
            {
                _escritorioAppService.ObterEscritorio();
                // Clears any earlier "not accessible" text once a probe succeeds.
                lblFinanceiro.Text = string.Empty;
                return true;
            }
            catch (Exception)
            {
                timer.Enabled = true;
                lblFinanceiro.Text = @"Sistema Financeiro não está acessível!";
                MensagemTelaWindowsForms.Alerta("O Banco de dados do sistema financeiro não está acessivel!" + "\n\n" + "O sincronismo não pode ser iniciado!");
                return false;
            }
        }

        public NotaFiscalSaidaNfceModel SincronizarNotaFiscalSaidaNfce(Venda venda)
        {
            // Stays null on every path except a successful include, so null means either "already
            // exists" or "failed"; check RetornoService to tell them apart.
            NotaFiscalSaidaNfceModel resultado = null;
            try
            {

                var notaFiscalSaidaNfce = _notaFiscalSaidaNfceAppService.ObterPorVendaIdEPdvId(venda.VendaId, venda.PdvId, false);

                // Skips sales already present for this sale and PDV, so repeating a sync does not
                // duplicate invoices; this early return leaves RetornoService as the previous call
                // set it.
                if (notaFiscalSaidaNfce != null)
                {
                    return resultado;
                }

                var notaFiscaSaidaNfceModel = new NotaFiscalSaidaNfceModel
                {
                    NotaFiscalSaida = ObterNfSaida(venda),
                    VendaPdvId = venda.VendaId,
                    PdvId = venda.PdvId,
                    Status = NotaFiscalSaidaNfceStatusModel.Normal
                };
                // The helpers return lazy sequences; ToList runs them here, inside the try, so
                // errors in them are caught and reported.
                notaFiscaSaidaNfceModel.NotaFiscalSaida.PedidosNotaFiscal = ObterPedidos(venda).ToList();
                notaFiscaSaidaNfceModel.PagamentosAVista = ObterPagamentosAVista(venda).ToList();
                notaFiscaSaidaNfceModel.PagamentosAPrazo = ObterPagamentosAPrazo(venda).ToList();


                // The model returned by the service is what the caller receives on success.
                resultado = _notaFiscalSaidaNfceAppService.Incluir(notaFiscaSaidaNfceModel);
                RetornoService.Sucesso = true;
                RetornoService.Mensagem = "";
            }
            catch (Exception ex)
            {
                RetornoService.Sucesso = false;
                RetornoService.Mensagem = ex.Message;
            }
            return resultado;
        }

        /// <summary>
        /// Rolls numbering over to a new series once the next number would reach the limit:
        /// 999999997 becomes 999999998 and returns unchanged, while 999999998 becomes 999999999, so
        /// the series rises by one and numbering restarts at 1.
        /// </summary>
        public void VerificarNumeroMaximoDeNfceECorrigirASerieNfce(long numeroNfce)
        {
            numeroNfce = numeroNfce + 1;

            if (numeroNfce < 999999999)
                return;

            _nfceConfiguracaoInicial.Serie = _nfceConfiguracaoInicial.Serie = _nfceConfiguracaoInicial.Serie + 1;
            _nfceConfiguracaoInicial.NumeroInicial = 1;
            _nfceConfiguracaoInicial.UtilizarNumeroNfceInicial = true;
            // Persists the rollover; the cached object is also the one ObterNfSaida reads, so
            // later invoices use the new series at once.
            _nfceConfiguracaoInicialService.Alterar(_nfceConfiguracaoInicial);
        }

        public void DesabilitarUtilizarNumeroNfceInicial()
        {
            // Turns the flag off in storage, then in the cache, so later invoices get number 0
            // instead of reusing NumeroInicial.
            _nfceConfiguracaoInicialService.DesabilitarUtilizarNumeroNfceInicial(_nfceConfiguracaoInicial.NfceConfiguracaoInicialId);
            _nfceConfiguracaoInicial.UtilizarNumeroNfceInicial = false;
        }

        /// <summary>
        /// Read-only lookup with no try block, so service exceptions reach the caller; the flag
        /// asks the service to include history.
        /// </summary>
        public NotaFiscalSaidaNfceModel VerificarRetornoGerenciado(Venda venda, bool incluirHistoricoNoRetorno = false)
        {
            var notaFiscalSaidaNfce = _notaFiscalSaidaNfceAppService.ObterPorVendaIdEPdvId(venda.VendaId, venda.PdvId, incluirHistoricoNoRetorno);
            return notaFiscalSaidaNfce;

        }


        public void SincronizarNotaFiscalSaidaNfceCancelada(long vendaId, int pdvId)
        {
            try
            {
                // If no invoice exists for the sale, the null result makes the next line throw,
                // and the catch reports it as a failure with the exception message.
                var notaFiscalSaidaNfce = _notaFiscalSaidaNfceAppService.ObterPorVendaIdEPdvId(vendaId, pdvId, false);
                // Cancels the financial invoice with today's date, time dropped, and a fixed
                // reason text.
                _notaFiscalSaidaNfceAppService.Cancelar(notaFiscalSaidaNfce.NotaFiscalSaida.NotaFiscalSaidaId, DateTime.Now.Date, "cliente cancelou a venda, não desejando mais levar o(s) produto(s).");
                RetornoService.Sucesso = true;
                RetornoService.Mensagem = "";
            }
            catch (Exception ex)
            {
                RetornoService.Sucesso = false;
                RetornoService.Mensagem = ex.Message;
            }

        }

        public void SincronizarNotaFiscalSaidaNfceExluida(long vendaId, int pdvId)
        {
            try
            {
                var notaFiscalSaidaNfce = _notaFiscalSaidaNfceAppService.ObterPorVendaIdEPdvId(vendaId, pdvId, false);
                // Deletes the financial invoice first; the local sync record is removed only if
                // that call did not throw.
                _notaFiscalSaidaNfceAppService.Excluir(notaFiscalSaidaNfce.NotaFiscalSaida.NotaFiscalSaidaId);
                RetornoService.Sucesso = true;
                RetornoService.Mensagem = "";


                // Runs after Sucesso is set to true; if this delete throws, the catch sets Sucesso
                // back to false.
                ExcluirNfceSincronismoFinanceiro(vendaId);
            }
            catch (Exception ex)
            {
                RetornoService.Sucesso = false;
                RetornoService.Mensagem = ex.Message;
            }
        }

        private void ExcluirNfceSincronismoFinanceiro(long vendaId)
        {
            _nfceSincronismoFinanceiroService.ExcluirPorVenda(vendaId);
        }

        //Impostos
        private Imposto ObterImpostosTotais(Venda venda)
        {
            // Invoice-level taxes are per-item sums of each field, rates included; e.g. two items
            // with ICMS base 100 and 50 give Base 150. An empty item list gives zeros.
            return new Imposto
            {
                Icms = new Icms
                {
                    Aliquota = venda.Itens.Sum(x => x.Imposto.Icms.Aliquota),
                    Base = venda.Itens.Sum(x => x.Imposto.Icms.ValorBaseDeCalculo),
                    ValorImposto = venda.Itens.Sum(x => x.Imposto.Icms.ValorImpostoDevido),
                },
                Pis = new Pis
                {
                    Aliquota = venda.Itens.Sum(x => x.Imposto.Pis.AliquotaPercetual),
                    AliquotaReal = venda.Itens.Sum(x => x.Imposto.Pis.AliquotaReal),
                    Base = venda.Itens.Sum(x => x.Imposto.Pis.ValorBaseDeCalculo),
                    ValorImposto = venda.Itens.Sum(x => x.Imposto.Pis.ValorImpostoDevido)
                },
                Cofins = new Cofins
                {
                    Aliquota = venda.Itens.Sum(x => x.Imposto.Cofins.AliquotaPercetual),
                    AliquotaReal = venda.Itens.Sum(x => x.Imposto.Cofins.AliquotaReal),
                    Base = venda.Itens.Sum(x => x.Imposto.Cofins.ValorBaseDeCalculo),
                    ValorImposto = venda.Itens.Sum(x => x.Imposto.Cofins.ValorImpostoDevido)
                }
            };
        }

        private Imposto ObterImpostosItens(VendaItem item)
        {

            // Copies one item's tax data field by field; the ICMS Cst is built from the origin and
            // the CST, written as text in that order.
            return new Imposto
            {
                Icms = new Icms
                {
                    Aliquota = item.Imposto.Icms.Aliquota,
                    Base = item.Imposto.Icms.ValorBaseDeCalculo,
                    ValorImposto = item.Imposto.Icms.ValorImpostoDevido,
                    Csosn = item.Imposto.Icms.Csosn,
                    Cst = $"{item.Imposto.Icms.Origem}{item.Imposto.Icms.Cst}"
                },
                Pis = new Pis
                {
                    Aliquota = item.Imposto.Pis.AliquotaPercetual,
                    AliquotaReal = item.Imposto.Pis.AliquotaReal,
                    Base = item.Imposto.Pis.ValorBaseDeCalculo,
                    ValorImposto = item.Imposto.Pis.ValorImpostoDevido,
                    Cst = item.Imposto.Pis.Cst,
                    Quantidade = item.Imposto.Pis.QuantidadeVendida
                },
                Cofins = new Cofins
                {
                    Aliquota = item.Imposto.Cofins.AliquotaPercetual,
                    AliquotaReal = item.Imposto.Cofins.AliquotaReal,
                    Base = item.Imposto.Cofins.ValorBaseDeCalculo,
                    ValorImposto = item.Imposto.Cofins.ValorImpostoDevido,
                    Cst = item.Imposto.Cofins.Cst,
                    Quantidade = item.Imposto.Cofins.QuantidadeVendida
                }
            };
        }

        //Nota Fiscal de Saida
        private IEnumerable<NotaFiscalSaidaItemModel> ObterNfSaidaItens(IEnumerable<VendaItem> vendaItens, int empresaId)
        {
            // Iterator: nothing runs until ObterNfSaida calls ToList, and each item is converted
            // on demand.
            foreach (var vendaItem in vendaItens)
            {
                // Approximate tax values for the item, used only when the product has an NCM.
                var valorAproximado = vendaItem.ObterValorAproximado();

                // Converte para o model
                NotaFiscalSaidaItemIbptModel notaFiscalSaidaItemIbptModel;
                // GetHashCode on an enum gives its numeric value, so the NCM type is mapped to
                // IbptTipoModel by number; a missing NCM parses "0".
                Enum.TryParse(vendaItem.Produto.Ncm == null ? "0" : vendaItem.Produto.Ncm.Tipo.GetHashCode().ToString(), out IbptTipoModel tipoProduto);

                // Items without an NCM still carry an empty IBPT model rather than null.
                notaFiscalSaidaItemIbptModel = new NotaFiscalSaidaItemIbptModel();
                if (vendaItem.Produto.Ncm != null)
                {
                    notaFiscalSaidaItemIbptModel = new NotaFiscalSaidaItemIbptModel
                    {
                        ValorImportadoFederal = valorAproximado.ValorImportadoFederal,
                        ValorNacionalFederal = valorAproximado.ValorNacionalFederal,
                        ValorEstadual = valorAproximado.ValorEstadual,
                        ValorMunicipal = valorAproximado.ValorMunicipal,

                        Ibpt = new IbptModel
                        {
                            AliquotaImportadoFederal = vendaItem.Produto.Ncm.AliquotaImportadoFederal,
                            AliquotaNacionalFederal = vendaItem.Produto.Ncm.AliquotaNacionalFederal,
                            AliquotaEstadual = vendaItem.Produto.Ncm.AliquotaEstadual,
                            AliquotaMunicipal = vendaItem.Produto.Ncm.AliquotaMunicipal,
                            Codigo = vendaItem.Produto.Ncm.Codigo,
                            Excecao = vendaItem.Produto.Ncm.Excecao,
                            Fonte = vendaItem.Produto.Ncm.Fonte,
                            Chave = vendaItem.Produto.Ncm.Chave,
                            Descricao = vendaItem.Produto.Ncm.Descricao,
                            Versao = vendaItem.Produto.Ncm.Versao,
                            Tipo = tipoProduto
                        }
                    };
                }

                NotaFiscalSaidaItemAnpModel notaFiscalSaidaItemAnpModel = new NotaFiscalSaidaItemAnpModel();
                // ANP data, with the state of the issuing company, is filled only for products
                // with an ANP code; other items get an empty model.
                if (!string.IsNullOrEmpty(vendaItem.Produto.CodigoAnp))
                {
                    notaFiscalSaidaItemAnpModel = new NotaFiscalSaidaItemAnpModel
                    {
                        Codigo = vendaItem.Produto.CodigoAnp,
                        Uf = vendaItem.Venda.Empresa.Endereco.Uf.ToString(),
                    };
                }

                // ProdutoId is parsed from the product code, so a non-numeric code throws a
                // FormatException, which the sync catches. ValorDesconto adds the item's own
                // discount to ValorDescontoRatiado, e.g. 2.00 + 1.50 gives 3.50.
                yield return new NotaFiscalSaidaItemModel
                {
                    Cfop = vendaItem.Cfop,
                    EmbalagemId = vendaItem.Produto.EmbalagemId,
                    EmpresaId = empresaId,
                    GrupoProdutoId = vendaItem.Produto.ProdutoGrupoId,
                    Impostos = ObterImpostosItens(vendaItem),
                    Ncm = vendaItem.Ncm.Codigo,
                    OrigemMercadoria = vendaItem.Imposto.Icms.Origem,
                    PercentualAcrescimo = decimal.Zero,
                    PercentualDesconto = decimal.Zero,
                    ProdutoId = int.Parse(vendaItem.Produto.Codigo),
                    Quantidade = vendaItem.Quantidade,
                    Sistema = 1,
                    ValorAcrescimo = vendaItem.ValorAcrescimoRatiado,
                    ValorDesconto = vendaItem.ValorDesconto + vendaItem.ValorDescontoRatiado,
                    ValorFrete = decimal.Zero,
                    ValorProduto = vendaItem.ValorItem,
                    ValorSeguro = decimal.Zero,
                    ValorTotalProduto = vendaItem.ValorBruto,
                    ValorTotalTabela = vendaItem.ValorBruto,
                    ValorUnitario = vendaItem.ValorUnitario,
                    ValorUnitarioTabela = vendaItem.ValorUnitario,

                    IbptItem = notaFiscalSaidaItemIbptModel, //Obtem o o IbptItem
                    Anp = notaFiscalSaidaItemAnpModel,//Obtem o O Anp

                };
            }
        }

        private NotaFiscalSaidaModel ObterNfSaida(Venda venda)
        {
            // The company's state is parsed by name, ignoring case; if parsing fails, estado keeps
            // the enum's default value.
            EstadoSiglaUF estado;
            Enum.TryParse<EstadoSiglaUF>(venda.Empresa.Endereco.Uf.ToString(), true, out estado);

            // 65 is the NFC-e document model code; totals, receivable amount and accounting value
            // all come from the same item sum.
            return new NotaFiscalSaidaModel
            {
                EmpresaId = int.Parse(venda.Empresa.Codigo),
                DataEmisao = venda.DataEmissao,
                DataLancamento = venda.DataEmissao,
                Especie = "NFCE",
                Serie = _nfceConfiguracaoInicial.Serie.ToString(),
                Numero = (int)(_nfceConfiguracaoInicial.UtilizarNumeroNfceInicial ? _nfceConfiguracaoInicial.NumeroInicial : 0L),
                ClienteId = (int)(venda.Cliente == null ? 0L : venda.Cliente.ClienteId),
                UF = estado,
                Situacao = NotaFiscalSaidaSituacaoModel.Normal,
                ModeloDocumentoFiscal = 65,
                TotalProdutos = venda.ObterSomaDoValorItem(),
                Frete = decimal.Zero,
                Seguro = decimal.Zero,
                DespesasAcessoriais = decimal.Zero,
                TotalNotaFiscal = venda.ObterSomaDoValorItem(),
                Sistema = 1,
                FuncionarioId = venda.Operador.OperadorId,
                ValorReceber = venda.ObterSomaDoValorItem(),
                TotalDesconto = venda.ObterSomaDosDescontosDosItens(),
                TotalBruto = venda.ObterSomaDoValorUnitarioDosItens(),
                CreditoIcmsSimples = decimal.Zero,
                VendedorId = venda.Vendedor == null ? 0 : venda.Vendedor.OperadorId,
                PaisId = 26,
                DescontoProduto = venda.ObterSomaDosDescontosDosItens(),
                TotalProdutoBruto = venda.ObterSomaDoValorBrutoDosItens(),
                ValorAproximadoTotal = venda.ObterSomaDoValorAproximadoDosItens(),
                ValorContabil = venda.ObterSomaDoValorItem(),
                NaturezaOperacao = "Venda Registrada no sistema PDV NFCE.",
                NotaFiscalDevolucao = false,
                Impostos = ObterImpostosTotais(venda),
                PresencialComprador = NotaFiscalSaidaPresencialCompradorModel.Presencial,
                Itens = ObterNfSaidaItens(venda.Itens, int.Parse(venda.Empresa.Codigo)).ToList()
            };
        }

        //Notta Fiscal de Saida Pedidos
        private IEnumerable<PedidoClienteNotaFiscalModel> ObterPedidos(Venda venda)
        {
            // One order link per order on the sale, stamped with the sale's company and operator;
            // no orders gives an empty list.
            foreach (var pedido in venda.Pedidos)
            {
                yield return new PedidoClienteNotaFiscalModel
                {
                    EmpresaId = int.Parse(venda.Empresa.Codigo),
                    PedidoId = (int)pedido.PedidoId,
                    FuncionarioId = venda.Operador.OperadorId,
                };
            }
        }

        // Notta Fiscal de Saida PagamentosAVista
        private ChequeRecebidoModel ObterChequeRecebido(QuateTor.Domain.Entities.FluxosCaixa.Pagamento pagamento, int notaFiscalSaidaPagamentoAVistaTipoModel, int empresaId, int clienteId)
        {
            // The type arrives as an int (an enum's GetHashCode value) and is parsed back to the
            // enum; any type but Cheque yields an empty model.
            NotaFiscalSaidaPagamentoAVistaTipoModel parsedModel;
            Enum.TryParse(notaFiscalSaidaPagamentoAVistaTipoModel.ToString(), out parsedModel);

            if (parsedModel != NotaFiscalSaidaPagamentoAVistaTipoModel.Cheque)
            {
                return new ChequeRecebidoModel();
            }
            // Cheque data comes from the payment; the titular's phone goes into Observacao only
            // when present, else an empty string.
            return new ChequeRecebidoModel
            {
                Cheque = new ChequeModel
                {
                    Agencia = pagamento.Cheque.Conta.AgenciaCodigo,
                    CodigoBanco = int.Parse(pagamento.Cheque.Conta.BancoCodigo),
                    Conta = pagamento.Cheque.Conta.ContaCodigo,
                    DataEntrega = pagamento.Cheque.Data,
                    DataPredatado = pagamento.Cheque.DataPredatado,
                    NumeroCheque = pagamento.Cheque.Numero.ToString(),
                    Valor = pagamento.Cheque.Valor
                },
                EmpresaId = empresaId,
                ClienteId = clienteId,
                Status = ChequeRecebidoStatusModel.StatusDepositado,
                Contato = pagamento.Cheque.Titular.Nome,
                Observacao = string.IsNullOrEmpty(pagamento.Cheque.Titular.Telefone) ? "" : $"Telefone: {pagamento.Cheque.Titular.Telefone}",
            };
        }

        private BancoContaModel ObterBancoConta(QuateTor.Domain.Entities.FluxosCaixa.Pagamento pagamento, int notaFiscalSaidaPagamentoAVistaTipoModel, Venda venda)
        {
            // Same int-to-enum parse; only CartaoCredito builds an account from the card's bank
            // data, other types get an empty model.
            NotaFiscalSaidaPagamentoAVistaTipoModel parsedModel;
            Enum.TryParse(notaFiscalSaidaPagamentoAVistaTipoModel.ToString(), out parsedModel);

            if (parsedModel != NotaFiscalSaidaPagamentoAVistaTipoModel.CartaoCredito)
            {
                return new BancoContaModel();
            }
            // The bank and agency codes are parsed as ints, so non-numeric codes throw.
            return new BancoContaModel
            {
                BancoContaId = pagamento.PagamentoCartaoCliente.CartaoCliente.Conta.ContaCodigo.ToString(),
                Digito = pagamento.PagamentoCartaoCliente.CartaoCliente.Conta.ContaDigito,
                EmpresaId = int.Parse(venda.Empresa.Codigo),
                Agencia = new BancoAgenciaModel
                {
                    BancoAgenciaId = pagamento.PagamentoCartaoCliente.CartaoCliente.Conta.AgenciaCodigo,
                    Digito = pagamento.PagamentoCartaoCliente.CartaoCliente.Conta.AgenciaDigito,
                    BancoId = int.Parse(pagamento.PagamentoCartaoCliente.CartaoCliente.Conta.BancoCodigo)
                }
            };
        }

        private CartaoMovimentoModel ObterCartaoMovimento(QuateTor.Domain.Entities.FluxosCaixa.Pagamento pagamento, int notaFiscalSaidaPagamentoAVistaTipoModel, int empresaId, QuateTor.Domain.Entities.Vendas.Venda venda)
        {
            NotaFiscalSaidaPagamentoAVistaTipoModel parsedModel;
            Enum.TryParse(notaFiscalSaidaPagamentoAVistaTipoModel.ToString(), out parsedModel);

            // Only CartaoCredito builds a movement; both card cases in ObterPagamentosAVista pass
            // that type.
            if (parsedModel != NotaFiscalSaidaPagamentoAVistaTipoModel.CartaoCredito)
            {
                return new CartaoMovimentoModel();
            }

            var itens = new List<CartaoMovimentoItemModel>();

            // One movement item per installment; the installment number becomes the item id, and
            // the sale date is used for both date fields.
            foreach (var parcela in pagamento.PagamentoCartaoCliente.ObterParcelas())
            {
                itens.Add(new CartaoMovimentoItemModel
                {
                    CartaoId = pagamento.PagamentoCartaoCliente.CartaoCliente.CartaoClienteId,
                    EmpresaId = empresaId,
                    CartaoMovimentoItemId = parcela.Numero,
                    Data = venda.DataEmissao,
                    DataCredito = venda.DataEmissao,
                    Status = CartaoMovimentoItemStatusModel.Pendente,
                    ValorCredito = parcela.Valor,
                    ValorParcela = parcela.Valor
                });
            }

            // The card's receipt type is converted by its text form; if no name matches, the
            // model's default value is used.
            Enum.TryParse(pagamento.PagamentoCartaoCliente.CartaoCliente.TipoRecebimento.ToString(), out CartaoTipoRecebimentoModel cartaoTipoRecebimento);

            return new CartaoMovimentoModel
            {
                Cartao = new CartaoModel
                {
                    CartaoId = pagamento.PagamentoCartaoCliente.CartaoCliente.CartaoClienteId,
                    EmpresaId = int.Parse(venda.Empresa.Codigo),
                    Conta = ObterBancoConta(pagamento, NotaFiscalSaidaPagamentoAVistaTipoModel.CartaoCredito.GetHashCode(), venda),
                    TipoRecebimento = cartaoTipoRecebimento
                },
                ClienteId = venda.Cliente == null ? 0 : (int)venda.Cliente.ClienteId,
                EmpresaId = int.Parse(venda.Empresa.Codigo),
                Data = venda.DataEmissao,
                QuantidadeParcelas = pagamento.PagamentoCartaoCliente.ObterParcelas().Count(),
                Status = CartaoMovimentoStatusModel.Pendente,
                ValorCredito = pagamento.PagamentoCartaoCliente.Valor,
                ValorTotal = pagamento.PagamentoCartaoCliente.Valor,
                Itens = itens,
                Tipo = pagamento.FormaPagamento.FormaPagamentoId == 3 ? CartaoMovimentoTipoModel.Credito : CartaoMovimentoTipoModel.Debito
            };
        }

        private IEnumerable<NotaFiscalSaidaPagamentoAVistaModel> ObterPagamentosAVista(Venda venda)
        {
            var pagamentosAVista = new List<NotaFiscalSaidaPagamentoAVistaModel>();
            // Only the first history configuration for the company is used; the switch reads its
            // ids for each payment.
            var historicos = _historicoConfiguracaoAppService.ObterTodosPorEmpresaId(int.Parse(venda.Empresa.Codigo)).FirstOrDefault();


            // One entry per payment, with the amount actually paid, for every payment on the sale,
            // including ones that also appear as term receivables.
            foreach (var pagamento in venda.Pagamentos)
            {
                var pagamentoAVista = new NotaFiscalSaidaPagamentoAVistaModel
                {
                    Data = pagamento.DataHora,
                    EmpresaId = int.Parse(venda.Empresa.Codigo),
                    Sistema = 1,
                    Valor = pagamento.ValorPago,
                    ClienteId = venda.Cliente == null ? 0 : (int)venda.Cliente.ClienteId
                };

                // Maps by the payment method's description text, so a renamed method falls
                // through: it keeps the default Tipo, gets no HistoricoId and is still added.
                switch (pagamento.FormaPagamento.Descricao)
                {
                    case "Dinheiro":
                        pagamentoAVista.Tipo = NotaFiscalSaidaPagamentoAVistaTipoModel.Dinheiro;
                        pagamentoAVista.HistoricoId = historicos.HistoricoSaidaDinheiroId;
                        break;

                    case "Cheque":
                        pagamentoAVista.Tipo = NotaFiscalSaidaPagamentoAVistaTipoModel.Cheque;
                        pagamentoAVista.HistoricoId = historicos.HistoricoSaidaChequeId;
                        // The cheque model is built with the sale's client id, and its cheque
                        // number becomes the document number.
                        pagamentoAVista.ChequeRecebido = ObterChequeRecebido(pagamento, pagamentoAVista.Tipo.GetHashCode(), int.Parse(venda.Empresa.Codigo), (int)venda.Cliente.ClienteId);
                        pagamentoAVista.Nome = pagamentoAVista.ChequeRecebido.NomeCliente;
                        pagamentoAVista.NumeroDocumento = pagamentoAVista.ChequeRecebido.Cheque.NumeroCheque;
                        break;

                    case "Cartão de Crédito":
                        pagamentoAVista.Tipo = NotaFiscalSaidaPagamentoAVistaTipoModel.CartaoCredito;
                        pagamentoAVista.HistoricoId = historicos.HistoricoSaidaCartaoId;
                        pagamentoAVista.BancoContaId = ObterBancoConta(pagamento, pagamentoAVista.Tipo.GetHashCode(), venda).BancoContaId;


                        pagamentoAVista.CartaoMovimento = ObterCartaoMovimento(pagamento, pagamentoAVista.Tipo.GetHashCode(), int.Parse(venda.Empresa.Codigo), venda);
                        break;

                    // Debit cards take the same type and history as credit cards; the difference
                    // is carried only by CartaoMovimento.Tipo.
                    case "Cartão de Débito":
                        pagamentoAVista.Tipo = NotaFiscalSaidaPagamentoAVistaTipoModel.CartaoCredito;
                        pagamentoAVista.HistoricoId = historicos.HistoricoSaidaCartaoId;
                        pagamentoAVista.BancoContaId = ObterBancoConta(pagamento, pagamentoAVista.Tipo.GetHashCode(), venda).BancoContaId;

                        pagamentoAVista.CartaoMovimento = ObterCartaoMovimento(pagamento, pagamentoAVista.Tipo.GetHashCode(), int.Parse(venda.Empresa.Codigo), venda);
                        break;

                    // The voucher methods and "Outros" are recorded as cash with the cash history.
                    case "Vale Alimentação":
                        pagamentoAVista.Tipo = NotaFiscalSaidaPagamentoAVistaTipoModel.Dinheiro;
                        pagamentoAVista.HistoricoId = historicos.HistoricoSaidaDinheiroId;
                        break;

                    case "Vale Refeição":
                        pagamentoAVista.Tipo = NotaFiscalSaidaPagamentoAVistaTipoModel.Dinheiro;
                        pagamentoAVista.HistoricoId = historicos.HistoricoSaidaDinheiroId;
                        break;

                    case "Vale Presente":
                        pagamentoAVista.Tipo = NotaFiscalSaidaPagamentoAVistaTipoModel.Dinheiro;
                        pagamentoAVista.HistoricoId = historicos.HistoricoSaidaDinheiroId;
                        break;

                    case "Vale Combustível":
                        pagamentoAVista.Tipo = NotaFiscalSaidaPagamentoAVistaTipoModel.Dinheiro;
                        pagamentoAVista.HistoricoId = historicos.HistoricoSaidaDinheiroId;
                        break;
                    case "Outros":
                        pagamentoAVista.Tipo = NotaFiscalSaidaPagamentoAVistaTipoModel.Dinheiro;
                        pagamentoAVista.HistoricoId = historicos.HistoricoSaidaDinheiroId;
                        break;

                    case "Crédito Loja":
                        // continue skips the Add below, so store-credit payments produce no cash
                        // entry.
                        continue;
                }

                pagamentosAVista.Add(pagamentoAVista);
            }

            return pagamentosAVista;
        }

        //Nota Fiscal de Saida PagamentosAPrazo
        public IEnumerable<ContaReceberModel> ObterPagamentosAPrazo(Venda venda)
        {
            // Receivables are built only from payments whose FormaPagamentoId is 5; no such
            // payment gives an empty list.
            var contasReceberModels = new List<ContaReceberModel>();
            var historicos = _historicoConfiguracaoAppService.ObterTodosPorEmpresaId(int.Parse(venda.Empresa.Codigo)).FirstOrDefault();


            foreach (var pagamento in venda.Pagamentos.ToList().FindAll(x => x.FormaPagamento.FormaPagamentoId == 5))
            {
                contasReceberModels.Add(new ContaReceberModel
                {
                    ClienteId = venda.Cliente == null ? 0 : (int)venda.Cliente.ClienteId,
                    DataEmissao = pagamento.DataHora,
                    DataVencimento = DateTime.Parse(pagamento.DataVencimento.ToString()),
                    EmpresaId = int.Parse(venda.Empresa.Codigo),
                    FuncionarioId = venda.Operador.OperadorId,
                    Situacao = ContaReceberSituacaoModel.EmAberto,
                    Valor = pagamento.ValorPago,
                    HistoricoId = historicos.HistoricoSaidaPrazoId
                });
            }

            return contasReceberModels;
        }

        //Incluir Nfce Sincronismo Financeiro
        public NfceSincronismoFinanceiro IncluirNfceSincronismoFinanceiro(long vendaId, EnumNfceSincronismoStatus nfceSincronismoStatus)
        {
            // New sync records start with VendaStatus FecharPdv and the status the caller passes
            // in.
            var nfceSincronismoFinanceiro = new NfceSincronismoFinanceiro() { VendaId = vendaId, VendaStatus = EnumVendaStatus.FecharPdv, SinconismoStatus = nfceSincronismoStatus };
            nfceSincronismoFinanceiro = _nfceSincronismoFinanceiroService.Incluir(nfceSincronismoFinanceiro);
            return nfceSincronismoFinanceiro;
        }

        //Incluir Nfce HistoricoErroSincronismoFinanceiro
        public void IncluirNfceHistoricoErroSincronismoFinanceiro(long nfceSincronismoFinanceiroId, string descricaoErro)
        {
            // Adds one error line to an existing sync record; these lines are what the history
            // grid shows.
            var nfceSincronismoFinanceiroHistoricoErro = new NfceSincronismoFinanceiroHistoricoErro() { NfceSincronismoFinanceiroId = nfceSincronismoFinanceiroId, Descricao = descricaoErro };
            _nfceSincronismoFinanceiroService.IncluirHistoricoErro(nfceSincronismoFinanceiroHistoricoErro);
        }

        //Alterar Nfce SincronismoFinanceiro
        public void AlterarStatusSincronismoParaSincronizadoComSucesso(long nfceSincronismoFinanceiroId)
        {
            _nfceSincronismoFinanceiroService.AlterarStatusSincronismoParaSincronizadoComSucesso(nfceSincronismoFinanceiroId);
        }

        public void AlterarStatusSincronismoParaErroAoTentarSincronizado(long nfceSincronismoFinanceiroId)
        {
            _nfceSincronismoFinanceiroService.AlterarStatusSincronismoParaErroAoTentarSincronizar(nfceSincronismoFinanceiroId);
        }

        public void AlterarStatusSincronismoVendaParaCancelada(long vendaId)
        {
            _nfceSincronismoFinanceiroService.AlterarStatusVendaParaCancelada(vendaId);
        }


        //Obter Nfce SincronismoFinanceiro
        public NfceSincronismoFinanceiro ObterSincronismoPorVendaId(long vendaId)
        {
            // Returns whatever the service finds for the sale.
            return _nfceSincronismoFinanceiroService.ObterPorVendaId(vendaId);
        }

        //Preencher Tela
        public void PreencherGridSincronizadas()
        {
            // Loads every record synchronized with success, then filters in memory by date only,
            // both ends inclusive; e.g. start and end on the same day keep every record from that
            // day.
            var nfceSincronismoFinanceiroList = _nfceSincronismoFinanceiroService.ObterTodosPorSincronizadoComSucesso().ToList();
            var nfceSincronismoFinanceiroListFiltro = nfceSincronismoFinanceiroList.FindAll(x => x.DataHoraCadastro.Date >= dtpInicial.Value.Date && x.DataHoraCadastro.Date <= dtpFinal.Value.Date);
            // Newest first; the failed-records grid keeps the service's order.
            var listaOrdenada = nfceSincronismoFinanceiroListFiltro.OrderByDescending(x => x.DataHoraCadastro);


            dgvSincronizadas.Rows.Clear();
            dgvSincronizadas.AllowUserToAddRows = true;
            dgvSincronizadas.ReadOnly = false;
            foreach (var item in listaOrdenada)
            {
                // Values are positional and must follow the column order: id, sale, formatted
                // date, NFC-e number, status, errors.
                dgvSincronizadas.Rows.Add(item.NfceSincronismoFinanceiroId, item.VendaId, item.DataHoraCadastro.ToString("dd/MM/yyyy HH:mm:ss"), item.NumeroNfce, item.SinconismoStatus, item.HistoricoErros);
            }
            dgvSincronizadas.AllowUserToAddRows = false;
        }

        public void PreencherGridNaoSincronizadas()
        {
            // Same date filter as the synchronized grid, applied to records in error status.
            var nfceSincronismoFinanceiroList = _nfceSincronismoFinanceiroService.ObterTodosPorStatusErro().ToList();
            var nfceSincronismoFinanceiroListFiltro = nfceSincronismoFinanceiroList.FindAll(x => x.DataHoraCadastro.Date >= dtpInicial.Value.Date && x.DataHoraCadastro.Date <= dtpFinal.Value.Date);

            dgvNaoSincronizadas.Rows.Clear();
            dgvNaoSincronizadas.AllowUserToAddRows = true;
            dgvNaoSincronizadas.ReadOnly = false;
            foreach (var item in nfceSincronismoFinanceiroListFiltro)
            {
                dgvNaoSincronizadas.Rows.Add(item.NfceSincronismoFinanceiroId, item.VendaId, item.DataHoraCadastro.ToString("dd/MM/yyyy HH:mm:ss"), item.NumeroNfce, item.SinconismoStatus, item.HistoricoErros);
            }
            dgvNaoSincronizadas.AllowUserToAddRows = false;
            // The count is zero-padded to three digits, e.g. 7 shows as "007".
            lblQtdRegistros.Text = $"Total de Registros não Sincronizadas: {nfceSincronismoFinanceiroListFiltro.Count().ToString("000")}";
        }

        public void PreencherGridNaoSincronizadasHistorico(IEnumerable<NfceSincronismoFinanceiroHistoricoErro> historicosErro)
        {
            // Clears and refills the history grid from the given list; an empty list leaves it
            // blank.
            dgvNaoSincronizadasHistorico.Rows.Clear();
            dgvNaoSincronizadasHistorico.AllowUserToAddRows = true;
            dgvNaoSincronizadasHistorico.ReadOnly = false;
            foreach (var item in historicosErro)
            {
                dgvNaoSincronizadasHistorico.Rows.Add(item.NfceSincronismoFinanceiroHistoricoErroId, item.NfceSincronismoFinanceiroId, item.DataHora.ToString("dd/MM/yyyy HH:mm:ss"), item.Descricao);
            }
            dgvNaoSincronizadasHistorico.AllowUserToAddRows = false;
        }

        public void Atualizar()
        {
            // Empties the history grid first, so no error lines remain from an earlier selection,
            // then reloads both status grids with the current dates.
            PreencherGridNaoSincronizadasHistorico(new List<NfceSincronismoFinanceiroHistoricoErro>());
            PreencherGridNaoSincronizadas();
            PreencherGridSincronizadas();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the context menu and timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: a title bar, a date filter group and two tabs, one with the
        /// failed grid, its history grid and a footer, the other with the synchronized grid. The
        /// context menu and timer are also created here, and layout is suspended until all settings
        /// are applied.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(FrmNFCeSincronismoFinanceiro));
            var estiloAlternadoHistorico = new DataGridViewCellStyle();
            var estiloCabecalhoHistorico = new DataGridViewCellStyle();
            var estiloAlternadoNaoSincronizadas = new DataGridViewCellStyle();
            var estiloCabecalhoNaoSincronizadas = new DataGridViewCellStyle();
            var estiloAlternadoSincronizadas = new DataGridViewCellStyle();
            var estiloCabecalhoSincronizadas = new DataGridViewCellStyle();
            pnlTopo = new Panel();
            lblTituloForm = new Label();
            groupBox1 = new GroupBox();
            dtpInicial = new DateTimePicker();
            label4 = new Label();
            dtpFinal = new DateTimePicker();
            label1 = new Label();
            btnPesquisa = new Button();
            tabControl = new TabControl();
            tabNaoSincronizadas = new TabPage();
            dgvNaoSincronizadasHistorico = new DataGridView();
            col_id_sinc_hist = new DataGridViewTextBoxColumn();
            col_id_cfe_sinc = new DataGridViewTextBoxColumn();
            col_data_hist = new DataGridViewTextBoxColumn();
            col_descricao = new DataGridViewTextBoxColumn();
            dgvNaoSincronizadas = new DataGridView();
            col_id = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            col_sincronismo_status = new DataGridViewTextBoxColumn();
            col_itens = new DataGridViewTextBoxColumn();
            tabSincronizadas = new TabPage();
            dgvSincronizadas = new DataGridView();
            dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            panel2 = new Panel();
            lblQtdRegistros = new Label();
            lblFinanceiro = new Label();
            btnAtualizar = new Button();
            btnFechar = new Button();
            cxmNaoSincronizadas = new ContextMenuStrip(components);
            tsmTentarReeinviar = new ToolStripMenuItem();
            tentarSincronizarNovamenteToolStripMenuItem = new ToolStripMenuItem();
            timer = new Timer(components);
            pnlTopo.SuspendLayout();
            groupBox1.SuspendLayout();
            tabControl.SuspendLayout();
            tabNaoSincronizadas.SuspendLayout();
            ((ISupportInitialize)dgvNaoSincronizadasHistorico).BeginInit();
            ((ISupportInitialize)dgvNaoSincronizadas).BeginInit();
            tabSincronizadas.SuspendLayout();
            ((ISupportInitialize)dgvSincronizadas).BeginInit();
            panel2.SuspendLayout();
            cxmNaoSincronizadas.SuspendLayout();
            SuspendLayout();
            // 
            // pnlTopo
            // 
            pnlTopo.BackColor = Color.DarkGray;
            pnlTopo.Controls.Add(lblTituloForm);
            pnlTopo.Dock = DockStyle.Top;
            pnlTopo.Location = new Point(0, 0);
            pnlTopo.Name = "pnlTopo";
            pnlTopo.Size = new Size(819, 37);
            pnlTopo.TabIndex = 69;
            // 
            // lblTituloForm
            // 
            lblTituloForm.Dock = DockStyle.Fill;
            lblTituloForm.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTituloForm.ForeColor = Color.Gainsboro;
            lblTituloForm.Location = new Point(0, 0);
            lblTituloForm.Name = "lblTituloForm";
            lblTituloForm.Size = new Size(819, 37);
            lblTituloForm.TabIndex = 0;
            lblTituloForm.Text = "Visualização / Correção / Sincronismo (NFC-e)";
            lblTituloForm.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(dtpInicial);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(dtpFinal);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(btnPesquisa);
            groupBox1.Dock = DockStyle.Top;
            groupBox1.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBox1.ForeColor = SystemColors.HotTrack;
            groupBox1.Location = new Point(0, 37);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(819, 84);
            groupBox1.TabIndex = 70;
            groupBox1.TabStop = false;
            groupBox1.Text = " Filtro(s) ";
            // 
            // dtpInicial
            // 
            dtpInicial.Format = DateTimePickerFormat.Short;
            dtpInicial.Location = new Point(13, 46);
            dtpInicial.Name = "dtpInicial";
            dtpInicial.Size = new Size(132, 23);
            dtpInicial.TabIndex = 0;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.ForeColor = SystemColors.ControlText;
            label4.Location = new Point(151, 26);
            label4.Name = "label4";
            label4.Size = new Size(70, 19);
            label4.TabIndex = 17;
            label4.Text = "Data Final";
            // 
            // dtpFinal
            // 
            dtpFinal.Format = DateTimePickerFormat.Short;
            dtpFinal.Location = new Point(151, 46);
            dtpFinal.Name = "dtpFinal";
            dtpFinal.Size = new Size(132, 23);
            dtpFinal.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = SystemColors.ControlText;
            label1.Location = new Point(9, 26);
            label1.Name = "label1";
            label1.Size = new Size(76, 19);
            label1.TabIndex = 16;
            label1.Text = "Data Inicial";
            // 
            // btnPesquisa
            // 
            btnPesquisa.AutoSize = true;
            btnPesquisa.BackColor = Color.DimGray;
            btnPesquisa.FlatStyle = FlatStyle.Flat;
            btnPesquisa.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnPesquisa.ForeColor = Color.Gainsboro;
            btnPesquisa.Image = (Image)resources.GetObject("btnPesquisa.Image");
            btnPesquisa.ImageAlign = ContentAlignment.MiddleLeft;
            btnPesquisa.Location = new Point(289, 40);
            btnPesquisa.Name = "btnPesquisa";
            btnPesquisa.Size = new Size(92, 35);
            btnPesquisa.TabIndex = 15;
            btnPesquisa.Text = "Pesquisar";
            btnPesquisa.TextAlign = ContentAlignment.MiddleRight;
            btnPesquisa.UseVisualStyleBackColor = false;
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabNaoSincronizadas);
            tabControl.Controls.Add(tabSincronizadas);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Font = new Font("Segoe UI", 10F);
            tabControl.Location = new Point(0, 121);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(819, 477);
            tabControl.TabIndex = 74;
            // 
            // tabNaoSincronizadas
            // 
            tabNaoSincronizadas.Controls.Add(panel2);
            tabNaoSincronizadas.Controls.Add(dgvNaoSincronizadasHistorico);
            tabNaoSincronizadas.Controls.Add(dgvNaoSincronizadas);
            tabNaoSincronizadas.Location = new Point(4, 26);
            tabNaoSincronizadas.Name = "tabNaoSincronizadas";
            tabNaoSincronizadas.Padding = new Padding(3);
            tabNaoSincronizadas.Size = new Size(811, 447);
            tabNaoSincronizadas.TabIndex = 1;
            tabNaoSincronizadas.Text = "Não Sincronizadas";
            tabNaoSincronizadas.UseVisualStyleBackColor = true;
            // 
            // dgvNaoSincronizadasHistorico
            // 
            dgvNaoSincronizadasHistorico.AllowUserToAddRows = false;
            estiloAlternadoHistorico.BackColor = Color.Gainsboro;
            dgvNaoSincronizadasHistorico.AlternatingRowsDefaultCellStyle = estiloAlternadoHistorico;
            dgvNaoSincronizadasHistorico.BackgroundColor = SystemColors.Control;
            dgvNaoSincronizadasHistorico.BorderStyle = BorderStyle.Fixed3D;
            dgvNaoSincronizadasHistorico.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgvNaoSincronizadasHistorico.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Sunken;
            estiloCabecalhoHistorico.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalhoHistorico.BackColor = Color.Gray;
            estiloCabecalhoHistorico.Font = new Font("Segoe UI", 10F);
            estiloCabecalhoHistorico.ForeColor = SystemColors.Window;
            estiloCabecalhoHistorico.SelectionBackColor = SystemColors.Highlight;
            estiloCabecalhoHistorico.SelectionForeColor = SystemColors.HighlightText;
            estiloCabecalhoHistorico.WrapMode = DataGridViewTriState.True;
            dgvNaoSincronizadasHistorico.ColumnHeadersDefaultCellStyle = estiloCabecalhoHistorico;
            dgvNaoSincronizadasHistorico.ColumnHeadersHeight = 25;
            dgvNaoSincronizadasHistorico.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvNaoSincronizadasHistorico.Columns.AddRange(new DataGridViewColumn[] { col_id_sinc_hist, col_id_cfe_sinc, col_data_hist, col_descricao });
            dgvNaoSincronizadasHistorico.EnableHeadersVisualStyles = false;
            dgvNaoSincronizadasHistorico.Location = new Point(6, 223);
            dgvNaoSincronizadasHistorico.Name = "dgvNaoSincronizadasHistorico";
            dgvNaoSincronizadasHistorico.ReadOnly = true;
            dgvNaoSincronizadasHistorico.RowHeadersVisible = false;
            dgvNaoSincronizadasHistorico.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvNaoSincronizadasHistorico.Size = new Size(799, 155);
            dgvNaoSincronizadasHistorico.TabIndex = 75;
            // 
            // col_id_sinc_hist
            // 
            col_id_sinc_hist.HeaderText = "ID";
            col_id_sinc_hist.Name = "col_id_sinc_hist";
            col_id_sinc_hist.ReadOnly = true;
            col_id_sinc_hist.Visible = false;
            // 
            // col_id_cfe_sinc
            // 
            col_id_cfe_sinc.HeaderText = "Column1";
            col_id_cfe_sinc.Name = "col_id_cfe_sinc";
            col_id_cfe_sinc.ReadOnly = true;
            col_id_cfe_sinc.Visible = false;
            // 
            // col_data_hist
            // 
            col_data_hist.FillWeight = 160F;
            col_data_hist.HeaderText = "DATA";
            col_data_hist.Name = "col_data_hist";
            col_data_hist.ReadOnly = true;
            col_data_hist.Width = 160;
            // 
            // col_descricao
            // 
            col_descricao.FillWeight = 2000F;
            col_descricao.HeaderText = "HISTÓRICO";
            col_descricao.Name = "col_descricao";
            col_descricao.ReadOnly = true;
            col_descricao.Width = 1000;
            // 
            // dgvNaoSincronizadas
            // 
            dgvNaoSincronizadas.AllowUserToAddRows = false;
            estiloAlternadoNaoSincronizadas.BackColor = Color.Gainsboro;
            dgvNaoSincronizadas.AlternatingRowsDefaultCellStyle = estiloAlternadoNaoSincronizadas;
            dgvNaoSincronizadas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvNaoSincronizadas.BackgroundColor = SystemColors.Control;
            dgvNaoSincronizadas.BorderStyle = BorderStyle.Fixed3D;
            dgvNaoSincronizadas.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgvNaoSincronizadas.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Sunken;
            estiloCabecalhoNaoSincronizadas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalhoNaoSincronizadas.BackColor = Color.Gray;
            estiloCabecalhoNaoSincronizadas.Font = new Font("Segoe UI", 10F);
            estiloCabecalhoNaoSincronizadas.ForeColor = SystemColors.Window;
            estiloCabecalhoNaoSincronizadas.SelectionBackColor = SystemColors.Highlight;
            estiloCabecalhoNaoSincronizadas.SelectionForeColor = SystemColors.HighlightText;
            estiloCabecalhoNaoSincronizadas.WrapMode = DataGridViewTriState.True;
            dgvNaoSincronizadas.ColumnHeadersDefaultCellStyle = estiloCabecalhoNaoSincronizadas;
            dgvNaoSincronizadas.ColumnHeadersHeight = 25;
            dgvNaoSincronizadas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvNaoSincronizadas.Columns.AddRange(new DataGridViewColumn[] { col_id, dataGridViewTextBoxColumn3, dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn4, col_sincronismo_status, col_itens });
            dgvNaoSincronizadas.EnableHeadersVisualStyles = false;
            dgvNaoSincronizadas.Location = new Point(6, 16);
            dgvNaoSincronizadas.Name = "dgvNaoSincronizadas";
            dgvNaoSincronizadas.ReadOnly = true;
            dgvNaoSincronizadas.RowHeadersVisible = false;
            dgvNaoSincronizadas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvNaoSincronizadas.Size = new Size(798, 201);
            dgvNaoSincronizadas.TabIndex = 74;
            // 
            // col_id
            // 
            col_id.HeaderText = "id";
            col_id.Name = "col_id";
            col_id.ReadOnly = true;
            col_id.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.HeaderText = "VENDA";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.FillWeight = 160F;
            dataGridViewTextBoxColumn2.HeaderText = "DATA";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.HeaderText = "CFE";
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // col_sincronismo_status
            // 
            col_sincronismo_status.FillWeight = 500F;
            col_sincronismo_status.HeaderText = "STATUS";
            col_sincronismo_status.Name = "col_sincronismo_status";
            col_sincronismo_status.ReadOnly = true;
            // 
            // col_itens
            // 
            col_itens.HeaderText = "itens";
            col_itens.Name = "col_itens";
            col_itens.ReadOnly = true;
            col_itens.Visible = false;
            // 
            // tabSincronizadas
            // 
            tabSincronizadas.Controls.Add(dgvSincronizadas);
            tabSincronizadas.Location = new Point(4, 26);
            tabSincronizadas.Name = "tabSincronizadas";
            tabSincronizadas.Padding = new Padding(3);
            tabSincronizadas.Size = new Size(811, 447);
            tabSincronizadas.TabIndex = 0;
            tabSincronizadas.Text = "Sincronizadas";
            tabSincronizadas.UseVisualStyleBackColor = true;
            // 
            // dgvSincronizadas
            // 
            dgvSincronizadas.AllowUserToAddRows = false;
            estiloAlternadoSincronizadas.BackColor = Color.Gainsboro;
            dgvSincronizadas.AlternatingRowsDefaultCellStyle = estiloAlternadoSincronizadas;
            dgvSincronizadas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvSincronizadas.BackgroundColor = SystemColors.Control;
            dgvSincronizadas.BorderStyle = BorderStyle.Fixed3D;
            dgvSincronizadas.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgvSincronizadas.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Sunken;
            estiloCabecalhoSincronizadas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalhoSincronizadas.BackColor = Color.Gray;
            estiloCabecalhoSincronizadas.Font = new Font("Segoe UI", 10F);
            estiloCabecalhoSincronizadas.ForeColor = SystemColors.Window;
            estiloCabecalhoSincronizadas.SelectionBackColor = SystemColors.Highlight;
            estiloCabecalhoSincronizadas.SelectionForeColor = SystemColors.HighlightText;
            estiloCabecalhoSincronizadas.WrapMode = DataGridViewTriState.True;
            dgvSincronizadas.ColumnHeadersDefaultCellStyle = estiloCabecalhoSincronizadas;
            dgvSincronizadas.ColumnHeadersHeight = 25;
            dgvSincronizadas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvSincronizadas.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn5, dataGridViewTextBoxColumn6, dataGridViewTextBoxColumn7, dataGridViewTextBoxColumn8, dataGridViewTextBoxColumn9, dataGridViewTextBoxColumn10 });
            dgvSincronizadas.Dock = DockStyle.Fill;
            dgvSincronizadas.EnableHeadersVisualStyles = false;
            dgvSincronizadas.Location = new Point(3, 3);
            dgvSincronizadas.Name = "dgvSincronizadas";
            dgvSincronizadas.ReadOnly = true;
            dgvSincronizadas.RowHeadersVisible = false;
            dgvSincronizadas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSincronizadas.Size = new Size(805, 441);
            dgvSincronizadas.TabIndex = 75;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewTextBoxColumn5.HeaderText = "id";
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.ReadOnly = true;
            dataGridViewTextBoxColumn5.Visible = false;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewTextBoxColumn6.HeaderText = "VENDA";
            dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            dataGridViewTextBoxColumn6.ReadOnly = true;
            dataGridViewTextBoxColumn6.Visible = false;
            // 
            // dataGridViewTextBoxColumn7
            // 
            dataGridViewTextBoxColumn7.FillWeight = 160F;
            dataGridViewTextBoxColumn7.HeaderText = "DATA";
            dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            dataGridViewTextBoxColumn8.HeaderText = "CFE";
            dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            dataGridViewTextBoxColumn9.FillWeight = 500F;
            dataGridViewTextBoxColumn9.HeaderText = "STATUS SINCRONISMO";
            dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn10
            // 
            dataGridViewTextBoxColumn10.HeaderText = "itens";
            dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            dataGridViewTextBoxColumn10.ReadOnly = true;
            dataGridViewTextBoxColumn10.Visible = false;
            // 
            // panel2
            // 
            panel2.BackColor = Color.Gainsboro;
            panel2.Controls.Add(lblQtdRegistros);
            panel2.Controls.Add(lblFinanceiro);
            panel2.Controls.Add(btnAtualizar);
            panel2.Controls.Add(btnFechar);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new Point(3, 387);
            panel2.Margin = new Padding(4);
            panel2.Name = "panel2";
            panel2.Size = new Size(805, 57);
            panel2.TabIndex = 76;
            // 
            // lblQtdRegistros
            // 
            lblQtdRegistros.AutoSize = true;
            lblQtdRegistros.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblQtdRegistros.ForeColor = Color.DimGray;
            lblQtdRegistros.Location = new Point(3, 3);
            lblQtdRegistros.Name = "lblQtdRegistros";
            lblQtdRegistros.Size = new Size(0, 19);
            lblQtdRegistros.TabIndex = 64;
            // 
            // lblFinanceiro
            // 
            lblFinanceiro.AutoSize = true;
            lblFinanceiro.Font = new Font("Segoe UI", 10F);
            lblFinanceiro.ForeColor = Color.Red;
            lblFinanceiro.Location = new Point(3, 29);
            lblFinanceiro.Name = "lblFinanceiro";
            lblFinanceiro.Size = new Size(0, 19);
            lblFinanceiro.TabIndex = 63;
            // 
            // btnAtualizar
            // 
            btnAtualizar.AutoSize = true;
            btnAtualizar.BackColor = SystemColors.HotTrack;
            btnAtualizar.FlatStyle = FlatStyle.Flat;
            btnAtualizar.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAtualizar.ForeColor = Color.Gainsboro;
            btnAtualizar.Location = new Point(554, 10);
            btnAtualizar.Margin = new Padding(4);
            btnAtualizar.Name = "btnAtualizar";
            btnAtualizar.Size = new Size(126, 35);
            btnAtualizar.TabIndex = 62;
            btnAtualizar.Text = "Atualizar";
            btnAtualizar.UseVisualStyleBackColor = false;
            // 
            // btnFechar
            // 
            btnFechar.AutoSize = true;
            btnFechar.BackColor = Color.Firebrick;
            btnFechar.FlatStyle = FlatStyle.Flat;
            btnFechar.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnFechar.ForeColor = Color.Gainsboro;
            btnFechar.Location = new Point(687, 10);
            btnFechar.Name = "btnFechar";
            btnFechar.Size = new Size(120, 35);
            btnFechar.TabIndex = 10;
            btnFechar.Text = "Fechar";
            btnFechar.UseVisualStyleBackColor = false;
            // 
            // cxmNaoSincronizadas
            // 
            cxmNaoSincronizadas.Items.AddRange(new ToolStripItem[] { tsmTentarReeinviar, tentarSincronizarNovamenteToolStripMenuItem });
            cxmNaoSincronizadas.Name = "cxmNaoSincronizadas";
            cxmNaoSincronizadas.Size = new Size(269, 48);
            // 
            // tsmTentarReeinviar
            // 
            tsmTentarReeinviar.Name = "tsmTentarReeinviar";
            tsmTentarReeinviar.Size = new Size(268, 22);
            tsmTentarReeinviar.Text = "Tentar Sincronizar Novamente";
            // 
            // tentarSincronizarNovamenteToolStripMenuItem
            // 
            tentarSincronizarNovamenteToolStripMenuItem.Name = "tentarSincronizarNovamenteToolStripMenuItem";
            tentarSincronizarNovamenteToolStripMenuItem.Size = new Size(268, 22);
            tentarSincronizarNovamenteToolStripMenuItem.Text = "Tentar Sincronizar Novamente Todos";
            // 
            // FrmNFCeSincronismoFinanceiro
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(819, 598);
            ControlBox = false;
            Controls.Add(tabControl);
            Controls.Add(groupBox1);
            Controls.Add(pnlTopo);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "FrmNFCeSincronismoFinanceiro";
            pnlTopo.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tabControl.ResumeLayout(false);
            tabNaoSincronizadas.ResumeLayout(false);
            ((ISupportInitialize)dgvNaoSincronizadasHistorico).EndInit();
            ((ISupportInitialize)dgvNaoSincronizadas).EndInit();
            tabSincronizadas.ResumeLayout(false);
            ((ISupportInitialize)dgvSincronizadas).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            cxmNaoSincronizadas.ResumeLayout(false);
            ResumeLayout(false);
        }

    }
}
