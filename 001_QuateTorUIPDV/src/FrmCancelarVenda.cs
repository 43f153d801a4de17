/*
 * Lists the logged-in company's finalized sales and cancels the one the operator picks, as a SAT
 * CF-e or as an NFC-e depending on the company's Sefaz transmission type. The constructor loads
 * the sales into a grid whose hidden columns hold the sale id, the PDV number and the Venda object
 * itself. Moving the selection shows a summary, Enter runs CancelarVenda and Esc closes the form.
 * CancelarVenda copies the selected ids into _vendaId and _pdvId, which CancelarCFE or
 * CancelarNFCE then read. On a confirmed cancellation each path marks the payments and the sale as
 * cancelled, prints a receipt or an A4 PDF, flags the financial sync record and rebuilds the grid
 * from the in-memory list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Nfces;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.Interfaces.Services.Sats;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Infra.Impressao.ValueObjects.Relatorios.Cancelamento.CFEs;
using QuateTor.Infra.Impressao.ValueObjects.Relatorios.Cancelamento.CFEs.A4;
using QuateTor.Infra.Impressao.ValueObjects.Relatorios.Cancelamento.NFCes;
using QuateTor.Infra.Impressao.ValueObjects.Relatorios.Cancelamento.NFCes.A4;
using QuateTor.Infra.Xml.XmlSat.Cancelamentos;
using QuateTor.Infra.Xml.XmlSat.Sats.Leituras;
using QuateTor.UI.Comum.Classes;
using QuateTor.UI.Comum.Views;

namespace QuateTor.UI.PDV
{
    public class FrmCancelarVenda : Form
    {
        private readonly IVendaService _vendaService;
        private readonly ICfeService _cfeService;
        private readonly INfceService _nfceService;
        private readonly ICfeCancelamentoService _cfeCancelamentoService;
        private readonly ISatSessaoService _satSessaoService;
        private readonly ISatService _satService;
        private readonly IImpressora _impressoraConfigurada;
        private readonly IPagamentoService _pagamentoService;
        private readonly ISatMensagemErroService _satMensagemErroService;
        private readonly IFormaPagamentoService _formaPagamentoService;
        /// <summary>
        /// Set by CancelarVenda from the selected row before either cancel path runs; both paths
        /// read these instead of the grid.
        /// </summary>
        private long _vendaId;
        private int _pdvId;
        /// <summary>
        /// Sales loaded once by BuscaVendasParaCancelamento; after a cancellation the matching
        /// entry is changed in place, so PreencherVendas can redraw it without querying again.
        /// </summary>
        private List<Venda> _vendas;
        private Operador _operador;
        private Empresa _empresa;
        private Pdv _pdv;
        private FrmCfeSincronismoFinanceiro _frmCfeSincronismoFinanceiro;
        private FrmNFCeSincronismoFinanceiro _frmNfceSincronismoFinanceiro;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dgvVendas;
        public System.Windows.Forms.Label lblDescricao1;
        public System.Windows.Forms.Label lblDescricao2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblDataHora;
        private System.Windows.Forms.Label lblPDV;
        private System.Windows.Forms.Label lblOperador;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_venda_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_numero_cfe;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_numero_pdv;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_data_emissao;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_status;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_cpf_cnpj_dest;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_valor_total_venda;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_objeto_venda;

        /// <summary>
        /// Order matters: InitializeComponent must create the grid before PreencherVendas fills it,
        /// and _empresa and _pdv must be set before the loading and header steps read them.
        /// </summary>
        public FrmCancelarVenda(Operador operador)
        {
            _operador = operador;
            _pdv = FrmFrenteCaixaGenerico.pdv;
            _empresa = FrmFrenteCaixaGenerico.EmpresaLogada;
            _vendaService = CompositionRoot.Resolve<IVendaService>();
            _cfeService = CompositionRoot.Resolve<ICfeService>();
            _nfceService = CompositionRoot.Resolve<INfceService>();
            _cfeCancelamentoService = CompositionRoot.Resolve<ICfeCancelamentoService>();
            _satSessaoService = CompositionRoot.Resolve<ISatSessaoService>();
            _satService = CompositionRoot.Resolve<ISatService>();
            _pagamentoService = CompositionRoot.Resolve<IPagamentoService>();
            _impressoraConfigurada = FrmFrenteCaixaGenerico.impressoraConfigurada;
            _satMensagemErroService = CompositionRoot.Resolve<ISatMensagemErroService>();
            _formaPagamentoService = CompositionRoot.Resolve<IFormaPagamentoService>();
            InitializeComponent();
            BuscaVendasParaCancelamento();
            PreencherVendas();
            PreecherTela();
            dgvVendas.Focus();
        }

        public void PreecherTela()
        {
            lblOperador.Text = _operador.Nome;
            lblPDV.Text = _pdv.PdvId.ToString("000");
            lblDataHora.Text = DateTime.Now.ToString("dd/MM/yyyy  HH:mm");
        }

        /// <summary>
        /// Both labels are cleared first, so a one-line message never leaves an old second line
        /// behind.
        /// </summary>
        private void EscreveDescricao(string descricao1, string descricao2 = "")
        {
            lblDescricao1.Text = string.Empty;
            lblDescricao2.Text = string.Empty;

            if (string.IsNullOrEmpty(descricao2.Trim()))
            {
                lblDescricao1.Text = descricao1;
            }
            else
            {
                lblDescricao1.Text = descricao1;
                lblDescricao2.Text = descricao2;
            }

            // Refresh repaints at once; callers then block the UI thread (SAT call, Sleep,
            // polling), and without this the text would not appear until they finish.
            lblDescricao1.Refresh();
            lblDescricao2.Refresh();
        }

        /// <summary>
        /// STANDARD (CF-e) loads only today's sales, while OFFLINE (NFC-e) starts five days before
        /// the current time; in both cases only FINALIZADO sales are kept.
        /// </summary>
        public void BuscaVendasParaCancelamento()
        {
            if (_empresa.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.STANDARD)
                _vendas = _vendaService.ObterPorPeriodo(DateTime.Now.Date, DateTime.Now.Date).ToList().FindAll(x => x.Status == EnumVendaStatus.FINALIZADO);
            else if (_empresa.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.OFFLINE)
                _vendas = _vendaService.ObterPorPeriodo(DateTime.Now.AddDays(-5), DateTime.Now.Date).ToList().FindAll(x => x.Status == EnumVendaStatus.FINALIZADO);
        }

        public void PreencherVendas()
        {
            dgvVendas.Rows.Clear();
            dgvVendas.AllowUserToAddRows = true;
            dgvVendas.ReadOnly = false;

            // Newest sales come first because the list is sorted by descending VendaId.
            foreach (var item in _vendas.OrderByDescending(x => x.VendaId))
            {
                // For STANDARD the number and date come from the CF-e, using the sale's
                // DataEmissao while no CF-e key exists. Otherwise both come from the NFC-e. The
                // last cell stores the Venda object in the hidden col_objeto_venda column.
                dgvVendas.Rows.Add(
                    item.VendaId,
                    _empresa.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.STANDARD ? item.VendaCfe.NumeroCfe : item.VendaNfce.NumeroNfce,
                    item.PdvId,
                    (_empresa.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.STANDARD ? (string.IsNullOrEmpty(item.VendaCfe.ChaveCfe) ? item.DataEmissao : item.VendaCfe.DataHoraCfe) : item.VendaNfce.DataHoraNfce).ToString("dd/MM/yyyy HH:mm"),
                    item.Status,
                    item.ConsumidorCpfCnpj,
                    item.ObterSomaDoValorItem(),
                    item);

                if (item.Status == EnumVendaStatus.CANCELADO)
                {
                    // With AllowUserToAddRows on, the grid keeps a blank new-row at the end, so
                    // the row just added is at RowCount - 2; for example, after the third sale
                    // RowCount is 4 and index 2 is coloured.
                    dgvVendas.Rows[dgvVendas.RowCount - 2].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                }
            }

            // Turning AllowUserToAddRows off removes the blank placeholder row once the colouring
            // is done.
            dgvVendas.AllowUserToAddRows = false;
        }

        public void CancelarVenda()
        {
            if (dgvVendas.Rows.Count == 0)
                return;

            // Both ids are read back as text from the hidden columns filled by PreencherVendas.
            _vendaId = long.Parse(dgvVendas.CurrentRow.Cells["col_venda_id"].Value.ToString());
            _pdvId = int.Parse(dgvVendas.CurrentRow.Cells["col_numero_pdv"].Value.ToString());

            if (_empresa.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.STANDARD)
                CancelarCFE();
            else if (_empresa.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.OFFLINE)
                CancelarNFCE();
        }

        /// <summary>
        /// Cancels a CF-e through one of two SAT routes, then either commits the cancellation
        /// locally or shows the SAT return code and messages.
        /// </summary>
        public async void CancelarCFE()
        {
            CancelamentoSat retornoSat;

            try
            {
                // When the setting equals 1, a new session and the first registered SAT device are
                // used with the current PDV's id; otherwise the shared satServService cancels
                // using the PDV number from the selected row.
                if (FrmFrenteCaixaGenerico.ConfigTipoTrasmissaoSat.CampoNumerico == 1)
                {
                    var sessao = _satSessaoService.ObterNovaSessao();
                    var sat = _satService.ObterTodos().FirstOrDefault();
                    var cancelandoSat = new CancelandoSat(_cfeService, sat, _cfeCancelamentoService, _satMensagemErroService);

                    retornoSat = cancelandoSat.Cancelar(sessao, _vendaId, _pdv.PdvId, "", FrmFrenteCaixaGenerico.versaoLayout);
                }
                else
                    retornoSat = FrmFrenteCaixaGenerico.satServService.CancelarUltimaVenda(_vendaId, _pdvId, FrmFrenteCaixaGenerico.versaoLayout);

            }
            catch (Exception ex)
            {
                // Any failure here ends the method before retornoSat is read, with a hint to check
                // the SAT connection.
                MensagemTelaWindowsForms.Erro(ex.Message);
                EscreveDescricao("Verificar se o aparelho SAT está conectado corretamente !");
                return;
            }

            // Only return code "07000" leads to the local cancellation steps below.
            if (retornoSat.Eeeee.Equals("07000"))
            {
                // Payments are cancelled before printing, and the stored sale is changed after it;
                // the in-memory entry is also updated so the redrawn grid shows it in red.
                _pagamentoService.DefinirStatusParaCanceladoPorVendaId(_vendaId);
                ImprimirCfe(_vendaId, retornoSat);
                _vendaService.DefinirStatusCancelado(_vendaId);
                _vendas.FirstOrDefault(x => x.VendaId == _vendaId).Status = EnumVendaStatus.CANCELADO;
                _frmCfeSincronismoFinanceiro = new FrmCfeSincronismoFinanceiro();
                _frmCfeSincronismoFinanceiro.AlterarStatusSincronismoVendaParaCancelada(_vendaId);

                // Financial sync runs only when the financial module is enabled, it is not used by
                // third parties, and sync is switched on.
                if (FrmFrenteCaixaGenerico.ConfigUtilizaFinanceiro.CampoNumerico == 1 && FrmFrenteCaixaGenerico.ConfigEhUtilizadoPorTerceiros.CampoNumerico == 0)
                {
                    try
                    {
                        if (FrmFrenteCaixaGenerico.ConfigSincronizarFinanceiro.CampoNumerico == 1)
                        {
                            // The ids and the form are copied to locals, so the background task
                            // works on the values in effect when it started.
                            var vendaId = _vendaId;
                            var pdvId = _pdvId;
                            var frmCfeSincronismoFinanceiro = _frmCfeSincronismoFinanceiro;
                            await System.Threading.Tasks.Task.Run(() =>
                                frmCfeSincronismoFinanceiro.SincronizarNotaFiscalSaidaCfeCancelada(vendaId, pdvId, int.Parse(_empresa.Codigo), retornoSat));

                            // The sync record is read again after the task, and its status is set
                            // from RetornoService; on failure its message is also stored in the
                            // error history.
                            var sincronismoFinanceiro = frmCfeSincronismoFinanceiro.ObterSincronismoPorVendaId(vendaId);

                            if (frmCfeSincronismoFinanceiro.RetornoService.Sucesso)
                            {
                                frmCfeSincronismoFinanceiro.AlterarStatusSincronismoParaSincronizadoComSucesso(sincronismoFinanceiro.CfeSincronismoFinanceiroId);
                            }
                            else
                            {
                                frmCfeSincronismoFinanceiro.AlterarStatusSincronismoParaErroAoTentarSincronizado(sincronismoFinanceiro.CfeSincronismoFinanceiroId);
                                frmCfeSincronismoFinanceiro.IncluirCfeHistoricoErroSincronismoFinanceiro(sincronismoFinanceiro.CfeSincronismoFinanceiroId, frmCfeSincronismoFinanceiro.RetornoService.Mensagem);
                            }
                        }
                    }
                    catch { }
                }

                EscreveDescricao(retornoSat.Mensagem);
                this.Refresh();
                // The four-second pause keeps the success message on screen before the grid is
                // rebuilt.
                System.Threading.Thread.Sleep(4000);
                PreencherVendas();
            }
            else if (retornoSat.Eeeee.Equals("07007"))
            {
                // Code "07007" gets its own two-line message about the 30-minute limit.
                EscreveDescricao("Venda não pode ser cancelada!", "Prazo máximo de 30 minutos!");
            }
            else
            {
                EscreveDescricao($"Código: {retornoSat.Eeeee} - {retornoSat.Mensagem}", $" {retornoSat.MensagemSefaz}");
                System.Threading.Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// Requests the NFC-e cancellation, polls its managed status, and either commits the
        /// cancellation locally or opens an error dialog.
        /// </summary>
        public async void CancelarNFCE()
        {
            _frmNfceSincronismoFinanceiro = new FrmNFCeSincronismoFinanceiro();
            _frmNfceSincronismoFinanceiro.SincronizarNotaFiscalSaidaNfceCancelada(_vendaId, _pdvId);

            NotaFiscalSaidaNfceModel statusRetorno = null;
            // The selected Venda object comes from the hidden col_objeto_venda column filled by
            // PreencherVendas.
            var venda = (Venda)dgvVendas.CurrentRow.Cells["col_objeto_venda"].Value;

            //Espera se a Nfce está sendo utilizada por outro thread/processo externo caso esteja ele aguarda
            for (int tentativa = 0, maximoDeTentativas = 5; tentativa < maximoDeTentativas; tentativa++)
            {
                // Up to five tries three seconds apart, so at most about fifteen seconds of
                // waiting; the loop stops early once the note is no longer in use or the status is
                // contingency.
                Thread.Sleep(TimeSpan.FromSeconds(3));
                statusRetorno = _frmNfceSincronismoFinanceiro.VerificarRetornoGerenciado(venda, false);

                if (statusRetorno.StatusSefaz == NotaFiscalSaidaNfceStatusSefazModel.CLIENTE_SEFAZ_UTILIZA_SERVICO_CONTINGENCIA_SEFAZ ||
                    !statusRetorno.EmUso)
                    break;
            }

            // Success needs both the homologated-cancellation status and a non-empty cancellation
            // protocol number.
            if (statusRetorno.StatusSefaz == NotaFiscalSaidaNfceStatusSefazModel.CANCELAMENTO_DE_NFCE_HOMOLOGADO &&
                !string.IsNullOrEmpty(statusRetorno.CancelamentoNumeroProtocolo))
            {
                var formasPagamentos = _formaPagamentoService.ObterTodos(false);
                var nfceSelecionada = _nfceService.ObterPorVendaId(_vendaId, _pdvId);

                _pagamentoService.DefinirStatusParaCanceladoPorVendaId(_vendaId);
                // The cancellation record keeps the Sefaz receipt time and the cancellation XML
                // returned by the status check.
                _nfceService.Cancelar(new NfceCancelamento()
                {
                    NfceId = nfceSelecionada.NfceId,
                    DataHora = statusRetorno.DataHoraRecebimentoCancelamentoSefaz,
                    Xml = statusRetorno.ArquivoXmlCancelamento
                });

                ImprimirNfce(venda, statusRetorno, formasPagamentos);

                _vendaService.DefinirStatusCancelado(_vendaId);
                _vendas.FirstOrDefault(x => x.VendaId == _vendaId).Status = EnumVendaStatus.CANCELADO;
                _frmNfceSincronismoFinanceiro = new FrmNFCeSincronismoFinanceiro();
                _frmNfceSincronismoFinanceiro.AlterarStatusSincronismoVendaParaCancelada(_vendaId);

                EscreveDescricao("Cancelado com sucesso!");
                this.Refresh();
                System.Threading.Thread.Sleep(2000);
                PreencherVendas();
            }
            else
            {
                // On failure the status is queried again with the flag set to true, and the result
                // is shown in FrmStatusErroNFCE.
                statusRetorno = _frmNfceSincronismoFinanceiro.VerificarRetornoGerenciado(venda, true);
                var historico = statusRetorno.Historico.OrderByDescending(x => x.NotaFiscalSaidaNfceHistoricoId).FirstOrDefault();
                var frmStatusErroNfce = new FrmStatusErroNFCE(statusRetorno);

                frmStatusErroNfce.ShowDialog();
            }
        }

        public void SelecionarVenda()
        {
            // Mono's grid raises SelectionChanged with no current row while the form is created,
            // and with emptied rows while it is disposed.
            if (Disposing || dgvVendas.Rows.Count <= 0 || dgvVendas.CurrentRow == null)
                return;

            var dataEmissao = dgvVendas.CurrentRow.Cells["col_data_emissao"].Value.ToString();
            var cPfCnpjDest = dgvVendas.CurrentRow.Cells["col_cpf_cnpj_dest"].Value.ToString();
            // The value is parsed and reformatted with "N", so 1234.5 displays with the current
            // culture's group separator and two decimals.
            var valorTotal = decimal.Parse(dgvVendas.CurrentRow.Cells["col_valor_total_venda"].Value.ToString()).ToString("N");

            EscreveDescricao("[Enter] Confirma cancelamento [ESC] não Cancela", dataEmissao + ", " + cPfCnpjDest + ", " + valorTotal);
        }

        /// <summary>
        /// Reads the stored CF-e XML for the sale and prints the cancellation on the configured
        /// printer, or writes an A4 PDF when that setting is non-zero.
        /// </summary>
        public void ImprimirCfe(long vendaId, CancelamentoSat dadosDoCancelamento)
        {
            var vendaCfe = _cfeService.ObterXmlsPorVendaId(vendaId);
            var cfe = CfeXmlLeitura.ObterCfe(vendaCfe.Xml);

            try
            {
                if (FrmFrenteCaixaGenerico.ConfigImprimeCancelamentoVendaA4.CampoNumerico == 0)
                {
                    // With no configured printer the receipt is skipped and cancellation goes on.
                    if (_impressoraConfigurada == null)
                    {
                        return;
                    }

                    ModeloCancelamento01.Imprimir(_impressoraConfigurada, cfe, dadosDoCancelamento);
                }
                else
                {
                    ModeloCancelamentoA4_01.GerarPDF(cfe, dadosDoCancelamento, FrmFrenteCaixaGenerico.CaminhoAplicacao);
                }
            }
            catch (Exception ex)
            {
                // Print errors only show a message; the caller continues with the remaining
                // cancellation steps.
                MensagemTelaWindowsForms.Informacao(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Same choice between printer and A4 PDF as ImprimirCfe, using the sale, the NFC-e status
        /// model and the payment methods loaded by CancelarNFCE.
        /// </summary>
        public void ImprimirNfce(Venda venda, NotaFiscalSaidaNfceModel notaFiscalSaidaNfceModel, IEnumerable<FormaPagamento> formasPagamentos)
        {
            try
            {
                if (FrmFrenteCaixaGenerico.ConfigImprimeCancelamentoVendaA4.CampoNumerico == 0)
                {
                    if (_impressoraConfigurada == null)
                    {
                        return;
                    }

                    ModeloCancelamentoNfce01.Imprimir(_impressoraConfigurada, venda, notaFiscalSaidaNfceModel, formasPagamentos, _operador.Nome, FrmFrenteCaixaGenerico.nfceConsultaQrCode, true);
                }
                else
                {
                    ModeloCancelamentoNfceA4_01.GerarPDF(venda, notaFiscalSaidaNfceModel, formasPagamentos, _operador.Nome, FrmFrenteCaixaGenerico.nfceConsultaQrCode, FrmFrenteCaixaGenerico.CaminhoAplicacao);
                }
            }
            catch (Exception ex)
            {
                MensagemTelaWindowsForms.Informacao(ex.Message);
                return;
            }
        }

        /// <summary>
        /// The grid is disabled while cancelling so further keys cannot start another cancellation.
        /// Because both cancel methods are async void, the finally block runs when they return or
        /// reach their first await.
        /// </summary>
        private void dgvVendas_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    EscreveDescricao("Cancelando, por favor aguarde ...");
                    dgvVendas.Enabled = false;
                    CancelarVenda();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
            finally
            {
                dgvVendas.Enabled = true;
                dgvVendas.Focus();
            }
        }

        /// <summary>
        /// Fires on every selection move, including during construction and disposal, which
        /// SelecionarVenda guards against.
        /// </summary>
        private void dgvVendas_SelectionChanged(object sender, EventArgs e)
        {
            SelecionarVenda();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the 800x600 borderless layout: the id, PDV number and Venda object columns are
        /// hidden, SelectionChanged and KeyDown are wired to the grid, and KeyPreview is on.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCancelarVenda));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvVendas = new System.Windows.Forms.DataGridView();
            this.lblDescricao1 = new System.Windows.Forms.Label();
            this.lblDescricao2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblDataHora = new System.Windows.Forms.Label();
            this.lblPDV = new System.Windows.Forms.Label();
            this.lblOperador = new System.Windows.Forms.Label();
            this.col_venda_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_numero_cfe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_numero_pdv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_data_emissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_cpf_cnpj_dest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_valor_total_venda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_objeto_venda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVendas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvVendas
            // 
            this.dgvVendas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvVendas.BackgroundColor = System.Drawing.Color.White;
            this.dgvVendas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvVendas.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvVendas.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVendas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvVendas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVendas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_venda_id,
            this.col_numero_cfe,
            this.col_numero_pdv,
            this.col_data_emissao,
            this.col_status,
            this.col_cpf_cnpj_dest,
            this.col_valor_total_venda,
            this.col_objeto_venda});
            this.dgvVendas.Location = new System.Drawing.Point(30, 208);
            this.dgvVendas.Name = "dgvVendas";
            this.dgvVendas.RowHeadersVisible = false;
            this.dgvVendas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVendas.Size = new System.Drawing.Size(747, 237);
            this.dgvVendas.TabIndex = 149;
            this.dgvVendas.SelectionChanged += new System.EventHandler(this.dgvVendas_SelectionChanged);
            this.dgvVendas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVendas_KeyDown);
            // 
            // lblDescricao1
            // 
            this.lblDescricao1.BackColor = System.Drawing.Color.White;
            this.lblDescricao1.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescricao1.Location = new System.Drawing.Point(26, 76);
            this.lblDescricao1.Name = "lblDescricao1";
            this.lblDescricao1.Size = new System.Drawing.Size(751, 40);
            this.lblDescricao1.TabIndex = 152;
            this.lblDescricao1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescricao2
            // 
            this.lblDescricao2.BackColor = System.Drawing.Color.White;
            this.lblDescricao2.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescricao2.Location = new System.Drawing.Point(26, 121);
            this.lblDescricao2.Name = "lblDescricao2";
            this.lblDescricao2.Size = new System.Drawing.Size(751, 35);
            this.lblDescricao2.TabIndex = 153;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(802, 599);
            this.pictureBox1.TabIndex = 154;
            this.pictureBox1.TabStop = false;
            // 
            // lblDataHora
            // 
            this.lblDataHora.AutoSize = true;
            this.lblDataHora.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataHora.Location = new System.Drawing.Point(292, 502);
            this.lblDataHora.Name = "lblDataHora";
            this.lblDataHora.Size = new System.Drawing.Size(124, 28);
            this.lblDataHora.TabIndex = 157;
            this.lblDataHora.Text = "Data / Hora";
            // 
            // lblPDV
            // 
            this.lblPDV.AutoSize = true;
            this.lblPDV.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPDV.Location = new System.Drawing.Point(558, 502);
            this.lblPDV.Name = "lblPDV";
            this.lblPDV.Size = new System.Drawing.Size(52, 28);
            this.lblPDV.TabIndex = 156;
            this.lblPDV.Text = "PDV";
            // 
            // lblOperador
            // 
            this.lblOperador.AutoSize = true;
            this.lblOperador.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperador.Location = new System.Drawing.Point(34, 502);
            this.lblOperador.Name = "lblOperador";
            this.lblOperador.Size = new System.Drawing.Size(101, 28);
            this.lblOperador.TabIndex = 155;
            this.lblOperador.Text = "Operador";
            // 
            // col_venda_id
            // 
            this.col_venda_id.HeaderText = "Id";
            this.col_venda_id.Name = "col_venda_id";
            this.col_venda_id.ReadOnly = true;
            this.col_venda_id.Visible = false;
            // 
            // col_numero_cfe
            // 
            this.col_numero_cfe.FillWeight = 120F;
            this.col_numero_cfe.HeaderText = "Núm. CFE / NFCE";
            this.col_numero_cfe.Name = "col_numero_cfe";
            this.col_numero_cfe.ReadOnly = true;
            // 
            // col_numero_pdv
            // 
            this.col_numero_pdv.HeaderText = "Numero PDV";
            this.col_numero_pdv.Name = "col_numero_pdv";
            this.col_numero_pdv.ReadOnly = true;
            this.col_numero_pdv.Visible = false;
            // 
            // col_data_emissao
            // 
            this.col_data_emissao.FillWeight = 150F;
            this.col_data_emissao.HeaderText = "Emissão";
            this.col_data_emissao.Name = "col_data_emissao";
            this.col_data_emissao.ReadOnly = true;
            // 
            // col_status
            // 
            this.col_status.FillWeight = 130F;
            this.col_status.HeaderText = "Status";
            this.col_status.Name = "col_status";
            this.col_status.ReadOnly = true;
            // 
            // col_cpf_cnpj_dest
            // 
            this.col_cpf_cnpj_dest.FillWeight = 130F;
            this.col_cpf_cnpj_dest.HeaderText = "Destinatário";
            this.col_cpf_cnpj_dest.Name = "col_cpf_cnpj_dest";
            this.col_cpf_cnpj_dest.ReadOnly = true;
            // 
            // col_valor_total_venda
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "C";
            this.col_valor_total_venda.DefaultCellStyle = dataGridViewCellStyle2;
            this.col_valor_total_venda.FillWeight = 130F;
            this.col_valor_total_venda.HeaderText = "Valor";
            this.col_valor_total_venda.Name = "col_valor_total_venda";
            this.col_valor_total_venda.ReadOnly = true;
            // 
            // col_objeto_venda
            // 
            this.col_objeto_venda.HeaderText = "objeto_venda";
            this.col_objeto_venda.Name = "col_objeto_venda";
            this.col_objeto_venda.Visible = false;
            // 
            // FrmCancelarVenda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 599);
            this.Controls.Add(this.lblDataHora);
            this.Controls.Add(this.lblPDV);
            this.Controls.Add(this.lblOperador);
            this.Controls.Add(this.dgvVendas);
            this.Controls.Add(this.lblDescricao1);
            this.Controls.Add(this.lblDescricao2);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmCancelarVenda";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cancelamento de Cf-e";
            ((System.ComponentModel.ISupportInitialize)(this.dgvVendas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
