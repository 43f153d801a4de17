/*
 * Shows the cash-register closing screen and records the closing. The constructor resolves
 * services from CompositionRoot and takes the printer, PDV and company from static members of
 * FrmFrenteCaixaGenerico. PreencherTela then loads cash movements and payments not yet used in a
 * closing, and the two grids are filled: dgvFluxo lists those movements read-only, and
 * dgvFechamentos holds one row per payment method where the operator types the counted value. F4
 * runs Incluir, which reads the grid back into FluxoCaixa objects, validates, saves, creates the
 * closing record, optionally prints and closes; Escape closes without saving.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.ValueObjects.Calculos;
using QuateTor.Domain.ValueObjects.FluxoCaixa;
using QuateTor.Domain.Validation.FluxosCaixa.FecharCaixa;
using QuateTor.Domain.Validation.FluxosCaixa.FluxosCaixa;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Infra.Impressao.ValueObjects.Relatorios.Fluxos.Fechamento;
using QuateTor.UI.Comum.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Interfaces.Repositories;


namespace QuateTor.UI.PDV
{
    public partial class FrmFluxoCaixaFechamento : Form
    {
        private readonly IFluxoCaixaService _fluxoCaixaService;
        private readonly IFluxoCaixaFechamentoService _fluxoCaixaFechamentoService;
        private readonly IPagamentoService _pagamentoService;
        private readonly IFormaPagamentoService _formaPagamentoService;
        private readonly IVendaService _vendaService;
        private readonly IImpressora _impressoraConfigurada;
        private Empresa _empresa;
        private Operador _operador;
        private QuateTor.Domain.Entities.FluxosCaixa.Pdv _pdv;
        /// <summary>
        /// Loaded by PreencherTela and passed unchanged to the printed report in Imprimir, so
        /// PreencherTela must run before printing.
        /// </summary>
        private IEnumerable<FluxoCaixa> _fluxosCaixaAgrupados;
        private IEnumerable<Pagamento> _pagamentosAgrupados;
        private IEnumerable<Pagamento> _pagamentosAgrupadosCancelados;
        private IEnumerable<FechamentoRetorno> _fechamentos;
        private IPdvConfiguracaoService _pdvConfiguracaoService;

        /// <summary>
        /// Order matters: services and context are set before the grids are filled,
        /// InitializeComponent must create the labels and grids before PreencherTela writes to
        /// them, and PreencherTela fills _fechamentos, which PreencherGridParaFechamento reads.
        /// </summary>
        public FrmFluxoCaixaFechamento(Operador operador, string mensagem1 = "", string mensagem2 = "")
        {
            _fluxoCaixaService = CompositionRoot.Resolve<IFluxoCaixaService>();
            _pagamentoService = CompositionRoot.Resolve<IPagamentoService>();
            _fluxoCaixaFechamentoService = CompositionRoot.Resolve<IFluxoCaixaFechamentoService>();
            _formaPagamentoService = CompositionRoot.Resolve<IFormaPagamentoService>();
            _vendaService = CompositionRoot.Resolve<IVendaService>();
            _pdvConfiguracaoService = CompositionRoot.Resolve<IPdvConfiguracaoService>();

            _impressoraConfigurada = FrmFrenteCaixaGenerico.impressoraConfigurada;

            _operador = operador;
            _pdv = FrmFrenteCaixaGenerico.pdv;
            _empresa = FrmFrenteCaixaGenerico.EmpresaLogada;

            // parte grafica
            InitializeComponent();

            PreencherTela(mensagem1, mensagem2);

            PreencherGridParaFechamento();

            Activate();

            TopLevel = true;
        }

        /// <summary>
        /// The default prompt is used only when both messages are empty; if just one is given, it
        /// is shown as is.
        /// </summary>
        public void PreencherTela(string mensagem1 = "", string mensagem2 = "")
        {
            if (String.IsNullOrEmpty(mensagem1) && String.IsNullOrEmpty(mensagem2))
            {
                EscreveDescricao("Informe o fechamento!", "[F4] Confirmar [ESC] Sair");
            }
            else
            {
                EscreveDescricao(mensagem1, mensagem2);
            }

            // For an int-backed enum the hash code is its numeric value, so this orders the rows
            // by the numeric value of TipoFluxoCaixa.
            _fluxosCaixaAgrupados = _fluxoCaixaService.ObterPagamentoNaoUtilizadoNoFechamentoAgrupadoPorFormaPagamentoETipoFluxoCaixa().ToList().OrderBy(x => x.TipoFluxoCaixa.GetHashCode());
            _pagamentosAgrupados = _pagamentoService.ObterPagamentoNaoUtilizadoNoFechamentoAgrupadoPorFormaPagamento().OrderBy(x => x.FormaPagamento.FormaPagamentoId);
            _pagamentosAgrupadosCancelados = _pagamentoService.ObterPagamentoCanceladoNaoUtilizadoNoFechamentoAgrupadoPorFormaPagamento().OrderBy(x => x.FormaPagamento.FormaPagamentoId);

            var fechamento = new Fechamento(_fluxoCaixaService, _fluxoCaixaFechamentoService, _pagamentoService, _formaPagamentoService);
            _fechamentos = fechamento.ObterValoresParaFechamento(0);

            lblOperador.Text = _operador.Nome;
            // The "000" format pads the id to three digits, so 7 becomes "007".
            lblPDV.Text = _pdv.PdvId.ToString("000");
            lblDataHora.Text = DateTime.Now.ToString("dd/MM/yyyy  HH:mm");

            PreencherFluxosCaixa();

            BloqueiaGrids();
        }

        public void Fechar()
        {
            Close();
        }

        /// <summary>
        /// Both labels are cleared first so an old second line does not linger when only one line
        /// is given. Refresh repaints them at once, before the UI thread returns to its message
        /// loop.
        /// </summary>
        public void EscreveDescricao(string descricao1, string descricao2 = "")
        {
            lblDescricao1.Text = string.Empty;
            lblDescricao2.Text = string.Empty;
            if (String.IsNullOrEmpty(descricao2))
            {
                lblDescricao1.Text = descricao1;
            }
            else
            {
                lblDescricao1.Text = descricao1;
                lblDescricao2.Text = descricao2;
            }
            lblDescricao1.Refresh();
            lblDescricao2.Refresh();
        }
        /// <summary>
        /// Only the first error is shown, with the payment method description on the second line;
        /// the break stops after one.
        /// </summary>
        public void EscreveErros(FluxoCaixa fluxoCaixa)
        {
            foreach (var erro in fluxoCaixa.ValidationResult.Erros)
            {
                EscreveDescricao(erro.Message, fluxoCaixa.FormaPagamento.Descricao);
                break;
            }
        }

        /// <summary>
        /// Each item is mutated to FechamentoCaixa before validation and receives its
        /// ValidationResult so EscreveErros can read it. Two validators run in sequence, and the
        /// loop stops at the first failing item. Items checked before the failure stay mutated.
        /// </summary>
        public bool ValidarIncluir(IEnumerable<FluxoCaixa> fluxosCaixa)
        {
            foreach (FluxoCaixa fluxoCaixa in fluxosCaixa)
            {
                fluxoCaixa.TipoFluxoCaixa = EnumTipoFluxoCaixa.FechamentoCaixa;
                var validaFaltaPadrao = new FluxoCaixaAptoParaInclusaoValidation(CompositionRoot.Resolve<IFormaPagamentoRepository>(), CompositionRoot.Resolve<IOperadorRepository>());
                var validator = validaFaltaPadrao.Validate(fluxoCaixa);
                fluxoCaixa.ValidationResult = validator;
                if (!validator.IsValid)
                {
                    EscreveErros(fluxoCaixa);
                    return false;
                }
                var fechamentoValidation = new FecharCaixaAptoParaInclusaoValidation(CompositionRoot.Resolve<IFluxoCaixaRepository>());
                validator = fechamentoValidation.Validate(fluxoCaixa);
                fluxoCaixa.ValidationResult = validator;
                if (validator.IsValid)
                {
                    continue;
                }
                EscreveErros(fluxoCaixa);
                return false;
            }

            return true;
        }

        /// <summary>
        /// A validation failure returns with the form still open and the error on screen. With no
        /// grid rows, validation and FecharCaixa are skipped, but a closing record is still
        /// created.
        /// </summary>
        public void Incluir()
        {
            var fluxoCaixa = ObterValorDoGrid();
            if (fluxoCaixa.Count > 0 && !ValidarIncluir(fluxoCaixa))
            {
                return;
            }

            if (fluxoCaixa.Count > 0)
            {
                _fluxoCaixaService.FecharCaixa(fluxoCaixa);
            }
            // Printing happens only when Incluir returns a record; Imprimir catches its own
            // exceptions, so the grids are still cleared and the form closed.
            var fechamento = _fluxoCaixaFechamentoService.Incluir(new FluxoCaixaFechamento() { Pdv = _pdv, Operador = _operador });
            if (fechamento != null)
            {
                Imprimir(fechamento.FluxoCaixaFechamentoId);
            }
            LimpaGrid();
            Fechar();
        }

        /// <summary>
        /// Cells are read by position: 0 id, 1 description, 6 total, 7 counted value, with a null
        /// value read as 0. Rows with no id are skipped, which excludes the empty new-row
        /// placeholder left by AllowUserToAddRows. Every item gets the same timestamp.
        /// decimal.Parse accepts the "N"-formatted text written by the CellValidated handler, since
        /// its default style allows group separators.
        /// </summary>
        public List<FluxoCaixa> ObterValorDoGrid()
        {
            List<FluxoCaixa> pagFluxos = new List<FluxoCaixa>();

            DateTime dtHoraRegistro = DateTime.Now;

            foreach (DataGridViewRow item in dgvFechamentos.Rows)
            {
                if (item.Cells[0].Value != null)
                {
                    pagFluxos.Add(new FluxoCaixa()
                    {
                        DataHora = dtHoraRegistro,
                        FormaPagamento = new FormaPagamento()
                        {
                            FormaPagamentoId = int.Parse(item.Cells[0].Value.ToString()),
                            Descricao = item.Cells[1].Value.ToString(),
                        },
                        Operador = _operador,
                        Pdv = _pdv,
                        Valor = decimal.Parse(item.Cells[6].Value == null ? "0" : item.Cells[6].Value.ToString()),
                        ValorConferido = decimal.Parse(item.Cells[7].Value == null ? "0" : item.Cells[7].Value.ToString()),
                    });
                }
            }
            return pagFluxos;
        }

        public void BloqueiaGrids()
        {
            dgvFluxo.ClearSelection();
            dgvFluxo.Enabled = false;
        }

        /// <summary>
        /// Selects the Valor Total cell of the first row, so at least one row must exist.
        /// </summary>
        public void FocusGrid()
        {
            dgvFechamentos.Rows[0].Cells[6].Selected = true;
        }

        /// <summary>
        /// AllowUserToAddRows is switched on only while rows are added and switched off afterwards.
        /// The date comes from the record in the unused-movement list whose FluxoCaixaId matches
        /// the grouped item.
        /// </summary>
        public void PreencherFluxosCaixa()
        {
            dgvFluxo.Rows.Clear();
            dgvFluxo.AllowUserToAddRows = true;
            dgvFluxo.ReadOnly = true;

            var fluxos = _fluxoCaixaService.ObterFluxoCaixaNaoUtilizadoNoFechamento();

            foreach (var fluxo in _fluxosCaixaAgrupados)
            {
                dgvFluxo.Rows.Add(new object[]
                {
                    fluxo.TipoFluxoCaixa.GetHashCode(),  
                    fluxos.FirstOrDefault(x => x.FluxoCaixaId == fluxo.FluxoCaixaId).DataHora.ToString("dd/MM/yyyy HH:mm"),
                    fluxo.TipoFluxoCaixa,
                    fluxo.FormaPagamento.Descricao,
                    fluxo.Valor,
                });                
            }
            dgvFluxo.AllowUserToAddRows = false;
            dgvFluxo.ClearSelection();
            dgvFluxo.Enabled = false;

        }

        /// <summary>
        /// Rows are added in column order 0 to 8. The counted value starts equal to ValorTotal and
        /// the difference at zero, so an untouched row closes with no difference. Any exception is
        /// shown in the description label instead of propagating to the constructor.
        /// </summary>
        public void PreencherGridParaFechamento()
        {
            try
            {
                dgvFechamentos.AllowUserToAddRows = true;
                dgvFechamentos.ReadOnly = false;

                foreach (var fechamento in _fechamentos)
                {
                    dgvFechamentos.Rows.Add(new object[]
                   {
                        fechamento.FormaPagamento.FormaPagamentoId,
                        fechamento.FormaPagamento.Descricao,
                        fechamento.ValorVenda,
                        fechamento.ValorCancelado,
                        fechamento.ValorSuprimento,
                        fechamento.ValorSangria,
                        fechamento.ValorTotal,
                        fechamento.ValorTotal,
                        decimal.Zero
                   });
                }

            }
            catch (Exception ex)
            {
                EscreveDescricao(ex.Message, "");
            }
        }

        public void Cancelar()
        {
            Close();
        }

        public void LimpaGrid()
        {
            dgvFluxo.Rows.Clear();
            dgvFechamentos.Rows.Clear();
        }

        /// <summary>
        /// Printing runs only when the last current configuration entry with PdvConfiguracaoCampoId
        /// 6 has CampoNumerico equal to 1.
        /// </summary>
        public void Imprimir(long fechamentoId)
        {
            try
            {
                var configuracaoImpressao = _pdvConfiguracaoService.ObterTodosAtuaisPorEmpresaId(_empresa.EmpresaId).LastOrDefault(x => x.PdvConfiguracaoCampoId == 6);

                if (configuracaoImpressao.CampoNumerico != 1)
                {
                    return;
                }

                var fluxoCaixa = _fluxoCaixaService.ObterPorFechamentoId(fechamentoId);

                // The opening time is the first AberturaCaixa movement of this closing, and the
                // closing time is the last FechamentoCaixa movement.
                DateTime dataAbertura = fluxoCaixa.FirstOrDefault(x => x.TipoFluxoCaixa == EnumTipoFluxoCaixa.AberturaCaixa).DataHora;
                DateTime dataFechamento = fluxoCaixa.LastOrDefault(x => x.TipoFluxoCaixa == EnumTipoFluxoCaixa.FechamentoCaixa).DataHora;

                var vendas = _vendaService.ObterPorFechamentoId(fechamentoId);
                // A null sales result counts as zero sales.
                int vendasRealizadas = vendas == null ? 0 : vendas.Count();

                // Without a configured printer the method returns silently, after the queries
                // above have already run.
                if (_impressoraConfigurada == null)
                    return;


                ModeloFechamento01.Imprimir(_impressoraConfigurada, _fechamentos, _fluxosCaixaAgrupados, _pagamentosAgrupados, _pagamentosAgrupadosCancelados, dataAbertura, dataFechamento, vendasRealizadas, _empresa.RazaoSocial, _operador.Nome);
            }
            catch (Exception ex)
            {                
                // Any failure, including in the configuration or date lookups, is shown in a
                // message box instead of being rethrown.
                MensagemTelaWindowsForms.Informacao(ex.Message);
            }
        }

        /// <summary>
        /// Reacts only to the counted-value column. Numeric input is reformatted with "N", and the
        /// difference is counted minus total; for example, total 150.00 and counted 145.50 gives
        /// -4.50. Non-numeric input is left as typed, and the difference keeps its previous value.
        /// </summary>
        private void dgvPagFluxosTotais_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvFechamentos.Rows.Count == 0)
            {
                return;
            }

            if (dgvFechamentos.Columns[e.ColumnIndex].Name == "col_vl_conferido")
            {
                if (dgvFechamentos.CurrentCell.Value == null)
                {
                    return;
                }


                if (QuateTor.Domain.ValueObjects.Calculos.Calculos.Numerico.EhNumero(dgvFechamentos.CurrentCell.Value.ToString()))
                {
                    dgvFechamentos.CurrentCell.Value = decimal.Parse(dgvFechamentos.CurrentCell.Value.ToString()).ToString("N");

                    dgvFechamentos.CurrentRow.Cells["col_vl_diferenca"].Value =
                           (decimal.Parse(dgvFechamentos.CurrentRow.Cells["col_vl_conferido"].Value.ToString())
                           - decimal.Parse(dgvFechamentos.CurrentRow.Cells["col_vl_total"].Value.ToString())).ToString("N");
                }
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys reach it even while a grid cell has focus.
        /// </summary>
        private void FrmFluxoCaixaFechamento_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4)
            {
                Incluir();
            }

            if (e.KeyCode == Keys.Escape)
            {
                Cancelar();
            }
        }
    }
}
