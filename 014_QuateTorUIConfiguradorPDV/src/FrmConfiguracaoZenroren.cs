/*
 * Loads and saves PDV settings for the company held in FrmMain.empresaSelecionada. The constructor
 * resolves two services, builds the controls and applies company rules; then PreencherTela reads
 * the company's current configuration rows and turns each field's CampoNumerico into a control
 * state. Salvar writes every field back as a new PdvConfiguracao through Alterar, and writes the
 * SEFAZ transmission type through the company service. It closes the form only when no row failed
 * validation. The CheckedChanged and SelectedValueChanged handlers keep the financial and
 * third-party checkboxes consistent with each other and with the chosen transmission type.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities;
using QuateTor.Domain.Entities.Configuracoes;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.UI.Comum.Classes;
using QuateTor.UI.Comum.Options;
using SelbeMexComponentes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace QuateTor.UI.ConfiguradorPDV
{
    public partial class FrmConfiguracaoZenroren : Form
    {
        private readonly IPdvConfiguracaoService _pdvConfiguracaoService;
        private readonly IEmpresaService _empresaService;
        /// <summary>
        /// Set by VisualizarSpecifications when any saved row fails validation; Salvar clears it
        /// first and reads it after every field is written.
        /// </summary>
        private bool _existeEspecificacaoInvalidas;

        public FrmConfiguracaoZenroren()
        {
            _pdvConfiguracaoService = CompositionRoot.Resolve<IPdvConfiguracaoService>();
            _empresaService = CompositionRoot.Resolve<IEmpresaService>();
            // Must run before ConfigurarTela and PreencherTela, because both of them touch the
            // controls it creates.
            InitializeComponent();

            new MoveTela(lblTituloForm, this);
            ConfigurarTela();
            // ConfigurarTela returns early when there is no company, but the constructor carries
            // on afterwards, so this guard keeps PreencherTela from dereferencing a null company.
            if (FrmMain.empresaSelecionada != null)
            {
                PreencherTela();
            }
        }

        public void ConfigurarTela()
        {
            if (FrmMain.empresaSelecionada == null)
            {
                MensagemTelaWindowsForms.Informacao("Antes de configurar é necessário cadastrar uma empresa!");
                Close();
                return;
            }

            // The Simples Nacional regime forces UtilizarFinanceiro on and locks it; setting
            // Checked raises that checkbox's handler, which clears and disables
            // UtilizadoPorTerceiros.
            if (FrmMain.empresaSelecionada.Configuracao.RegimeTributario == EnumRegimeTributario.SimplesNacional)
            {
                ckbUtilizarFinanceiro.Checked = true;
                ckbUtilizarFinanceiro.Enabled = false;
            }
        }

        public void PreencherCmbTipoTransmissaoSefaz()
        {
            // Distinct drops repeated values that enum aliases would produce. Binding a list
            // selects its first item, which can raise SelectedValueChanged and run
            // ConfiguracaoAutomaticaPorTipoTransmissaoSefaz before the stored values are shown.
            cmbTipoTransmissaoSefaz.DataSource = Enum.GetValues(typeof(EnumTipoTransmissaoSefaz)).Cast<EnumTipoTransmissaoSefaz>().Distinct().ToList();
        }

        public void PreencherTela()
        {
            PreencherCmbTipoTransmissaoSefaz();
            // Rows that are null are filtered out. Because Where is deferred, each Visualizar call
            // below enumerates the sequence again.
            var configuracoes = _pdvConfiguracaoService.ObterTodosAtuaisPorEmpresaId(FrmMain.empresaSelecionada.EmpresaId).Where(x => x != null);
            // Order matters because each assignment can fire handlers that change other
            // checkboxes. VisualizarTipoTransmissaoSefaz runs last, so for any type other than
            // Contingencia its handler overrides the stored values: financial and sync on, third
            // parties off.
            VisualizarTransmissaoSat(configuracoes);
            VisualizarUtilizacaoDoFinanceiro(configuracoes);
            VisualizarEhServidorPDV(configuracoes);
            VisualizarEhUtilizadoPorTerceiros(configuracoes);
            VisualizarVisualizacaoSincronismoFinanceiro(configuracoes);
            VisualizarTipoTransmissaoSefaz();
        }

        public void VisualizarTransmissaoSat(IEnumerable<PdvConfiguracao> configuracoes)
        {
            // LastOrDefault takes the latest row per field; with no row for the field it returns
            // null and the controls keep their current state.
            var configuracao = configuracoes.LastOrDefault(x => x.PdvConfiguracaoCampoId == (int)PdvConfiguracaoCampoOption.TransmissaoNoSatEhDe);
            if (configuracao == null)
            {
                return;
            }
            // Only 1 means Local; any other value, including the 2 written by
            // DefinirTransmissaoSat, selects Remoto.
            if (configuracao.CampoNumerico == 1)
            {
                rdbTransmSatLocal.Checked = true;
                rdbTransmSatRemoto.Checked = false;
            }
            else
            {
                rdbTransmSatLocal.Checked = false;
                rdbTransmSatRemoto.Checked = true;
            }

        }

        public void VisualizarUtilizacaoDoFinanceiro(IEnumerable<PdvConfiguracao> configuracoes)
        {
            var configuracao = configuracoes.LastOrDefault(x => x.PdvConfiguracaoCampoId == (int)PdvConfiguracaoCampoOption.UtilizarFinanceiro);
            if (configuracao == null)
            {
                return;
            }
            // Any non-zero value counts as checked here.
            ckbUtilizarFinanceiro.Checked = (configuracao.CampoNumerico == 0 ? false : true);
        }

        public void VisualizarEhServidorPDV(IEnumerable<PdvConfiguracao> configuracoes)
        {
            var configuracao = configuracoes.LastOrDefault(x => x.PdvConfiguracaoCampoId == (int)PdvConfiguracaoCampoOption.EhServidorPdv);
            if (configuracao == null)
            {
                return;
            }
            ckbEhServidorPDV.Checked = (configuracao.CampoNumerico == 0 ? false : true);
        }

        public void VisualizarEhUtilizadoPorTerceiros(IEnumerable<PdvConfiguracao> configuracoes)
        {
            var configuracao = configuracoes.LastOrDefault(x => x.PdvConfiguracaoCampoId == (int)PdvConfiguracaoCampoOption.UtilizadoPorTerceiros);
            if (configuracao == null)
            {
                return;
            }
            ckbUtilizadoPorTerceiros.Checked = (configuracao.CampoNumerico == 0 ? false : true);
        }

        public void VisualizarVisualizacaoSincronismoFinanceiro(IEnumerable<PdvConfiguracao> configuracoes)
        {
            var configuracao = configuracoes.LastOrDefault(x => x.PdvConfiguracaoCampoId == (int)PdvConfiguracaoCampoOption.SincronizarFinanceiro);
            if (configuracao == null)
            {
                return;
            }
            // Unlike the other checkboxes, this one is checked only when the value is exactly 1.
            ckbSincronizaFinanceiro.Checked = (configuracao.CampoNumerico == 1 ? true : false);
        }

        public void VisualizarTipoTransmissaoSefaz()
        {
            cmbTipoTransmissaoSefaz.SelectedItem = FrmMain.empresaSelecionada.Configuracao.TipoTransmissaoSefaz;
        }

        public void DefinirTransmissaoSat()
        {
            // Each Definir method builds a fresh row holding only the field id, the company and
            // the value. After Alterar returns, the row's own ValidationResult is inspected.
            PdvConfiguracao confg = new PdvConfiguracao
            {
                PdvConfiguracaoCampoId = (int)PdvConfiguracaoCampoOption.TransmissaoNoSatEhDe,
                EmpresaId = FrmMain.empresaSelecionada.EmpresaId,
                CampoNumerico = (rdbTransmSatLocal.Checked ? 1 : 2)
            };

            _pdvConfiguracaoService.Alterar(confg);
            VisualizarSpecifications(confg, confg.ValidationResult);
        }

        public void DefinirUtilizacaoDoFinanceiro()
        {
            PdvConfiguracao confg = new PdvConfiguracao
            {
                PdvConfiguracaoCampoId = (int)PdvConfiguracaoCampoOption.UtilizarFinanceiro,
                EmpresaId = FrmMain.empresaSelecionada.EmpresaId,
                CampoNumerico = (ckbUtilizarFinanceiro.Checked ? 1 : 0)
            };

            _pdvConfiguracaoService.Alterar(confg);
            VisualizarSpecifications(confg, confg.ValidationResult);
        }

        public void DefinirEhServidorPDV()
        {
            PdvConfiguracao confg = new PdvConfiguracao
            {
                PdvConfiguracaoCampoId = (int)PdvConfiguracaoCampoOption.EhServidorPdv,
                EmpresaId = FrmMain.empresaSelecionada.EmpresaId,
                CampoNumerico = (ckbEhServidorPDV.Checked ? 1 : 0)
            };

            _pdvConfiguracaoService.Alterar(confg);
            VisualizarSpecifications(confg, confg.ValidationResult);
        }

        public void DefinirEhUtilizadoPorTerceiros()
        {
            PdvConfiguracao confg = new PdvConfiguracao
            {
                PdvConfiguracaoCampoId = (int)PdvConfiguracaoCampoOption.UtilizadoPorTerceiros,
                EmpresaId = FrmMain.empresaSelecionada.EmpresaId,
                CampoNumerico = (ckbUtilizadoPorTerceiros.Checked ? 1 : 0)
            };

            _pdvConfiguracaoService.Alterar(confg);
            VisualizarSpecifications(confg, confg.ValidationResult);
        }

        public void DefinirSincronizarComFinanceiro()
        {
            PdvConfiguracao confg = new PdvConfiguracao
            {
                PdvConfiguracaoCampoId = (int)PdvConfiguracaoCampoOption.SincronizarFinanceiro,
                EmpresaId = FrmMain.empresaSelecionada.EmpresaId,
                CampoNumerico = (ckbSincronizaFinanceiro.Checked ? 1 : 0)
            };

            _pdvConfiguracaoService.Alterar(confg);
            VisualizarSpecifications(confg, confg.ValidationResult);
        }

        public void DefinirTipoTransmissaoSefaz()
        {
            // SelectedItem must hold an EnumTipoTransmissaoSefaz; with a null selection, this
            // unboxing cast throws.
            EnumTipoTransmissaoSefaz tipoTransmissao = (EnumTipoTransmissaoSefaz)cmbTipoTransmissaoSefaz.SelectedItem;
            // This write produces no PdvConfiguracao, so it never sets
            // _existeEspecificacaoInvalidas.
            _empresaService.DefinirTipoTransmissao(FrmMain.empresaSelecionada.Configuracao.EmpresaConfiguracaoId, tipoTransmissao);
        }

        /// <summary>
        /// Only the confg argument is read. Its error messages are joined one per line into a
        /// single alert.
        /// </summary>
        public void VisualizarSpecifications(PdvConfiguracao confg, ValidationResult validationResult)
        {
            if (!confg.ValidationResult.IsValid)
            {
                _existeEspecificacaoInvalidas = true;
                var sb = new StringBuilder();
                foreach (var item in confg.ValidationResult.Erros)
                {
                    sb.AppendLine(item.Message);
                }
                MensagemTelaWindowsForms.Alerta(sb.ToString());
            }
        }

        public void Salvar()
        {
            // The flag is reset so that a failure in an earlier save attempt does not keep the
            // form open after a successful one.
            _existeEspecificacaoInvalidas = false;
            // Each field is saved on its own. A failing row shows its own alert but does not stop
            // the later writes, and the SEFAZ type is saved regardless.
            DefinirTransmissaoSat();
            DefinirUtilizacaoDoFinanceiro();
            DefinirEhServidorPDV();
            DefinirEhUtilizadoPorTerceiros();
            DefinirSincronizarComFinanceiro();
            DefinirTipoTransmissaoSefaz();

            if (!_existeEspecificacaoInvalidas)
            {
                Close();
            }
        }

        public void ConfiguracaoAutomaticaPorTipoTransmissaoSefaz()
        {
            // A null selection, as before the list is bound, leaves the checkboxes untouched.
            if (cmbTipoTransmissaoSefaz.SelectedItem != null)
            {
                EnumTipoTransmissaoSefaz item;
                // The displayed Text is parsed instead of the selected item being read; if parsing
                // fails, item keeps the enum's zero value.
                Enum.TryParse(cmbTipoTransmissaoSefaz.Text, out item);

                // Every type except Contingencia forces financial and sync on, third parties off,
                // and locks all three. Contingencia only unlocks the three and keeps their checked
                // states.
                if (item != EnumTipoTransmissaoSefaz.Contingencia)
                {
                    ckbUtilizarFinanceiro.Checked = true;
                    ckbSincronizaFinanceiro.Checked = true;
                    ckbUtilizadoPorTerceiros.Checked = false;

                    ckbUtilizarFinanceiro.Enabled = false;
                    ckbSincronizaFinanceiro.Enabled = false;
                    ckbUtilizadoPorTerceiros.Enabled = false;
                }
                else
                {
                    ckbUtilizarFinanceiro.Enabled = true;
                    ckbSincronizaFinanceiro.Enabled = true;
                    ckbUtilizadoPorTerceiros.Enabled = true;
                }
            }
        }

        private void BrnSalvar_Click(object sender, EventArgs e)
        {
            Salvar();
        }

        private void BtnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CkbUtilizarFinanceiro_CheckedChanged(object sender, EventArgs e)
        {
            // Using the financial module and being used by third parties exclude each other.
            // Checking this shows the sync option and clears and locks third parties; unchecking
            // hides and clears sync and unlocks third parties.
            if (ckbUtilizarFinanceiro.Checked)
            {
                ckbSincronizaFinanceiro.Visible = ckbUtilizarFinanceiro.Checked;
                ckbUtilizadoPorTerceiros.Checked = false;
                ckbUtilizadoPorTerceiros.Enabled = false;
            }
            else
            {
                ckbSincronizaFinanceiro.Visible = ckbUtilizarFinanceiro.Checked;
                ckbSincronizaFinanceiro.Checked = false;
                ckbUtilizadoPorTerceiros.Enabled = true;
            }
        }

        private void CkbUtilizadoPorTerceiros_CheckedChanged(object sender, EventArgs e)
        {
            // Checking third parties clears and locks the financial options. Trace of unchecking
            // it: UtilizarFinanceiro becomes true, its handler then disables
            // UtilizadoPorTerceiros, so that checkbox ends unchecked and locked.
            if (ckbUtilizadoPorTerceiros.Checked)
            {
                ckbUtilizarFinanceiro.Checked = false;
                ckbSincronizaFinanceiro.Checked = false;

                ckbUtilizarFinanceiro.Enabled = false;
                ckbSincronizaFinanceiro.Enabled = false;
            }
            else
            {
                ckbUtilizarFinanceiro.Checked = true;
                ckbSincronizaFinanceiro.Checked = true;

                ckbUtilizarFinanceiro.Enabled = true;
                ckbSincronizaFinanceiro.Enabled = true;
            }
        }

        private void cmbTipoTransmissaoSefaz_SelectedValueChanged(object sender, EventArgs e)
        {
            // Raised both by the user and by code that sets DataSource or SelectedItem, so loading
            // the screen also applies these rules.
            ConfiguracaoAutomaticaPorTipoTransmissaoSefaz();
        }
    }
}
