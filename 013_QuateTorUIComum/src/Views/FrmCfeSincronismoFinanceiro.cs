/*
 * Shows the CF-e records queued for transfer to the financial system in two grids: records in
 * error status and records synced successfully. Both grids are filtered by the inclusive date
 * range of the two pickers. The retry menu items mark one or all listed error records for a new
 * attempt, then Start runs SincronizarPorSessoes on a worker thread, which handles every record in
 * that status. For each one it loads the PDV sale and its CF-e XML, builds a
 * NotaFiscalSaidaCfeModel with items, taxes, orders and payments, and sends it to the financial
 * service; sales cancelled with a note also get their cancellation sent. The two sending methods
 * report through the shared RetornoService instead of throwing, and the queue methods read its
 * Sucesso right after each call to set the record's status and write error history.
 */
using RalsaLia.Common.Domain.Impostos;
using Imposto = RalsaLia.Common.Domain.Impostos.Imposto;
using RalsaLia.Common.ValueObjects;
using RalsaLia.Common.ValueObjects.Enderecos;
using RalsaLia.Financeiro.Applications.Interfaces.Escritorios;
using RalsaLia.Financeiro.Applications.Interfaces.Historicos;
using RalsaLia.Financeiro.Applications.Interfaces.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Applications.Interfaces.Produtos;
using RalsaLia.Financeiro.Applications.Models.Bancarios;
using RalsaLia.Financeiro.Applications.Models.ContasPagarReceber;
using RalsaLia.Financeiro.Applications.Models.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Applications.Models.Historicos;
using RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Applications.Models.PedidosCliente;
using RalsaLia.Financeiro.Applications.Models.Produtos;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.Interfaces.Services.Sats;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Infra.Xml;
using QuateTor.Infra.Xml.XmlSat.Sats;
using QuateTor.Infra.Xml.XmlSat.Sats.Leituras;
using QuateTor.UI.Comum.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Unity;
using QuateTor.Domain.ValueObjects.Calculos.Calculos.ValorAproximado;
using QuateTor.Infra.Xml.XmlSat.Cancelamentos;
using QuateTor.Infra.Xml.XmlSat;

namespace QuateTor.UI.Comum.Views
{
    public partial class FrmCfeSincronismoFinanceiro : Form
    {
        #region Services do PDV
        /// <summary>
        /// PDV-side services, resolved through CompositionRoot in the constructor; the
        /// financial-side ones below come from the Unity container instead.
        /// </summary>
        private readonly ICfeSincronismoFinanceiroService _cfeSincronismoFinanceiroService;
        private readonly ISatService _satService;
        private readonly ICfeCancelamentoService _cfeCancelamentoService;
        private readonly ICfeService _cfeSaida;
        private readonly ISatSessaoService _satSessaoService;
        private readonly IVendaService _vendaService;
        #endregion

        #region Services do Financeiro
        private readonly INotaFiscalSaidaCfeAppService _notaFiscalSaidaCfeAppService;
        private readonly IProdutoFichaEstoqueAppService _produtoFichaEstoqueAppService;
        private readonly IProdutoAppService _produtoAppService;
        private readonly IEscritorioAppService _escritorioAppService;
        private readonly IHistoricoConfiguracaoAppService _historicoConfiguracaoAppService;
        /// <summary>
        /// Filled in the constructor from the configuration of the first SAT returned by
        /// ISatService.
        /// </summary>
        private string _codigoAtivacao = "";
        /// <summary>
        /// Set while the queue runs on the worker thread, which shares this form's services and
        /// RetornoService, so a second run or a refresh waits for it to end.
        /// </summary>
        private bool _sincronizando;
        #endregion

        /// <summary>
        /// Outcome of the most recent SincronizarNotaFiscalSaidaCfe or
        /// SincronizarNotaFiscalSaidaCfeCancelada call; the queue methods read Sucesso immediately
        /// after each call, so no other call may run in between.
        /// </summary>
        public RetornoService RetornoService { get; set; }

        /// <summary>
        /// Resolves every service, builds the controls, then loads both grids; the grid loaders
        /// read dtpInicial and dtpFinal, so they must come after InitializeComponent.
        /// </summary>
        public FrmCfeSincronismoFinanceiro()
        {
            _cfeSincronismoFinanceiroService = CompositionRoot.Resolve<ICfeSincronismoFinanceiroService>();
            _satService = CompositionRoot.Resolve<ISatService>();
            _cfeSaida = CompositionRoot.Resolve<ICfeService>();
            _cfeCancelamentoService = CompositionRoot.Resolve<ICfeCancelamentoService>();
            _satSessaoService = CompositionRoot.Resolve<ISatSessaoService>();
            _vendaService = CompositionRoot.Resolve<IVendaService>();
            _notaFiscalSaidaCfeAppService =
                StartUnity.container.Resolve<INotaFiscalSaidaCfeAppService>();
            _produtoFichaEstoqueAppService =
                StartUnity.container.Resolve<IProdutoFichaEstoqueAppService>();
            _escritorioAppService =
                StartUnity.container.Resolve<IEscritorioAppService>();
            _historicoConfiguracaoAppService =
                StartUnity.container.Resolve<IHistoricoConfiguracaoAppService>();
            _produtoAppService =
                StartUnity.container.Resolve<IProdutoAppService>();

            InitializeComponent();

            // Needs at least one SAT registered: with none, FirstOrDefault yields null and the
            // constructor throws on SatConfiguracao.
            _codigoAtivacao = _satService.ObterTodos().FirstOrDefault().SatConfiguracao.CodigoAtivacao;
            // A DateTimePicker starts with the current date as its Value, so this first load shows
            // only records registered today; the Shown handler loads the grids once more.
            PreencherGridNaoSincronizadas();
            PreencherGridSincronizadas();

            // Created last; nothing earlier in the constructor reads it.
            RetornoService = new RetornoService();
        }

        /// <summary>
        /// Esta função Prepara as tarefas de sincronismo antes de realizar a tarefa de Sincronização.
        /// </summary>
        private async Task Start()
        {
            // Runs the whole queue on a worker thread; callers await it before refreshing the grids,
            // and start none while it runs.
            _sincronizando = true;
            // An exception thrown on the worker thread is rethrown at the await, reported here,
            // and the finally still clears the busy flag, so the callers' Atualizar still runs
            // afterwards.
            try
            {
                await Task.Run(() =>
                {
                    #region Codigo de Sincronizar Vendas

                    // Handles every record whose status is "sincronizar novamente", not only the
                    // rows the user just marked.
                    SincronizarPorSessoes();

                    #endregion
                });
            }
            catch (Exception ex)
            {
                // Shown on the UI thread, because the await resumes in the form's context.
                MessageBox.Show("Ocorrência:\n" + ex.Message);
            }
            finally
            {
                _sincronizando = false;
            }
        }

        /// <summary>
        /// Probes the financial database with a cheap escritorio lookup; any exception counts as
        /// unreachable, starts the blinking label via the timer, alerts the user and returns false
        /// so the retry handlers stop.
        /// </summary>
        public bool VerificarSeFinanceiroEstaAcessivel()
        {
            try
            {
                _escritorioAppService.ObterEscritorio();
                lblFinanceiro.Text = string.Empty;
                return true;
            }
            catch (Exception)
            {
                timer.Enabled = true;
                lblFinanceiro.Text = "Sistema Financeiro não está acessível!";
                MensagemTelaWindowsForms.Alerta("O Banco de dados do sistema financeiro não está acessivel!\n\nO sincronismo não pode ser iniciado!");
                return false;
            }
        }

        /// <summary>
        /// Builds the financial note for a sale from its CF-e XML and includes it. With
        /// ressincronizar false and a note already stored for the sale and PDV, it returns without
        /// touching RetornoService, so Sucesso keeps the previous call's value.
        /// </summary>
        public void SincronizarNotaFiscalSaidaCfe(CfeXml cfeXml, Venda venda, int sessao, bool ressincronizar = false)
        {
            try
            {
                var nfExiste = _notaFiscalSaidaCfeAppService.ObterPorVendaIdEPdvId(venda.VendaId, venda.PdvId);
                if (!ressincronizar && nfExiste != null)
                    return;

                // Parses the stored XML into the CF-e object that supplies the number, access key,
                // version and emission date and time.
                var cfeObjeto = CfeXmlLeitura.ObterCfe(cfeXml);

                // The note number is the CF-e number parsed as int. The receive time joins the
                // emission date and time strings into one value, matching the yyyyMMddHHmmss
                // timestamp the cancellation path hands to the same parser.
                NotaFiscalSaidaCfeModel nfSaidaCfe = new NotaFiscalSaidaCfeModel()
                {
                    NotaFiscalSaida = ObterNfSaida(venda, int.Parse(cfeObjeto.InfCfe.Ide.nCFe)),
                    VendaPdvId = venda.VendaId,
                    PdvId = venda.PdvId,
                    Status = NotaFiscalSaidaCfeStatusModel.Pendente,
                    ChaveCfe = cfeObjeto.InfCfe.id.Chave,
                    VersaoCfe = decimal.Parse(cfeObjeto.InfCfe.versao),
                    NumeroSessao = sessao,
                    DataHoraRecebimentoSefaz = DataHoraRetotno.ObterDataHoraRetono(cfeObjeto.InfCfe.Ide.dEmi + cfeObjeto.InfCfe.Ide.hEmi),
                    NumeroCfe = cfeObjeto.InfCfe.id.NumeroCFe,
                    CpfCnpj = venda.ConsumidorCpfCnpj
                };
                // The raw XML is stored alongside the parsed fields.
                nfSaidaCfe.DefinirArquivoXml(cfeXml.Xml);

                // ObterPedidos is an iterator, so ToList runs it here, while the sale is in hand,
                // and stores a concrete list in the model.
                nfSaidaCfe.NotaFiscalSaida.PedidosNotaFiscal = ObterPedidos(venda).ToList();
                nfSaidaCfe.PagamentosAVista = ObterPagamentosAVista(venda).ToList();
                nfSaidaCfe.PagamentosAPrazo = ObterPagamentosAPrazo(venda).ToList();

                // Success is recorded only after Incluir returns; any exception above, from
                // parsing, missing data or the service, lands in the catch.
                _notaFiscalSaidaCfeAppService.Incluir(nfSaidaCfe);
                RetornoService.Sucesso = true;
                RetornoService.Mensagem = "";
            }
            catch (Exception ex)
            {
                // Errors are turned into Sucesso false plus the message rather than rethrown;
                // callers must check RetornoService.
                RetornoService.Sucesso = false;
                RetornoService.Mensagem = ex.Message;
            }
        }

        /// <summary>
        /// Marks an already included note as cancelled. If no note exists for the sale and PDV, nf
        /// is null, the next line throws and the catch reports Sucesso false.
        /// </summary>
        public void SincronizarNotaFiscalSaidaCfeCancelada(long vendaId, int pdvId, int empresaId, CancelamentoSat cancelamentoSat)
        {
            try
            {
                var nf = _notaFiscalSaidaCfeAppService.ObterPorVendaIdEPdvId(vendaId, pdvId);
                // The company id is overwritten on the stored note before the cancellation is
                // sent.
                nf.NotaFiscalSaida.EmpresaId = empresaId;

                nf.DefinirArquivoXmlCancelamento(cancelamentoSat.ArquivoCFeBase64Dec);
                nf.DataHoraRecebimentoCancelamentoSefaz = DataHoraRetotno.ObterDataHoraRetono(cancelamentoSat.TimeStamp);
                // Cancellation date and receive time are the same value, parsed from the
                // cancellation timestamp.
                nf.NotaFiscalSaida.DataCancelamento = nf.DataHoraRecebimentoCancelamentoSefaz;
                nf.ChaveCfeCancelamento = cancelamentoSat.ChaveConsulta.Chave;

                _notaFiscalSaidaCfeAppService.CancelarNotaFiscalSaidaCfe(nf);
                RetornoService.Sucesso = true;
                RetornoService.Mensagem = "";
            }
            catch (Exception ex)
            {
                RetornoService.Sucesso = false;
                RetornoService.Mensagem = ex.Message;
            }
        }

        /// <summary>
        /// Returns the product with its financial stock, or null both when the lookup throws and
        /// when the service itself returns null; callers cannot tell the two apart.
        /// </summary>
        public ProdutoModel ObterProdutoComEstoqueFinanceiro(int empresaId, int produtoId, int produdoGrupoId)
        {
            try
            {
                return _produtoAppService.ObterPorIdEGrupoIdComEstoque(empresaId, produtoId, produdoGrupoId);
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Starts the reservation on a thread-pool task and returns immediately; the caller gets no
        /// result, and the try here only wraps starting the task.
        /// </summary>
        public void ReservarEstoque(int empresaId, int produtoId, int produtoGrupoId, decimal estoqueAReservar)
        {
            try
            {

                Task.Run(() =>
                {
                    _produtoAppService.ReservarEstoque(empresaId, produtoId, produtoGrupoId, estoqueAReservar);
                });

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Processes the retry queue in the order the service returns it. Each sale is loaded with
        /// its orders, which ObterPedidos needs.
        /// </summary>
        private void SincronizarPorSessoes()
        {
            var aguardando = _cfeSincronismoFinanceiroService.ObterTodosPorStatusSincronizarNovamente();
            foreach (var sessao in aguardando)
            {
                var venda = _vendaService.ObterVendaComPedidosPorId(sessao.VendaId);
                // A sale cancelled with a note first has its emission sent, then its cancellation,
                // because the cancellation path looks up the note that the first step includes.
                // The second step's status update overrides the first's.
                if (sessao.VendaStatus == EnumVendaStatus.CanceladoComNota)
                {
                    SincronizarPorSessoesNaoEnviadas(venda, sessao);
                    SincronizarPorSessoesCancelada(venda, sessao);
                }
                else
                {
                    SincronizarPorSessoesNaoEnviadas(venda, sessao);
                }
            }
        }

        /// <summary>
        /// Sends one queued sale: a missing sale or CF-e XML writes a history entry and sets error
        /// status without calling the financial service.
        /// </summary>
        private void SincronizarPorSessoesNaoEnviadas(Venda venda, CfeSincronismoFinanceiro aguardando)
        {
            // The XML lookup is skipped when the sale was not found, so both checks below can run
            // in this order safely.
            var cfe = venda == null ? null : _cfeSaida.ObterXmlsPorVendaId(venda.VendaId);
            if (venda == null)
            {
                IncluirCfeHistoricoErroSincronismoFinanceiro(aguardando.CfeSincronismoFinanceiroId,
                    "Venda não localizada no banco de dados PDV.");

                _cfeSincronismoFinanceiroService.AlterarStatusSincronismoParaErroAoTentarSincronizar(aguardando.CfeSincronismoFinanceiroId);

                return;
            }

            if (cfe == null)
            {
                IncluirCfeHistoricoErroSincronismoFinanceiro(aguardando.CfeSincronismoFinanceiroId,
                    "CFE não localizado no banco de dados SAT.");

                _cfeSincronismoFinanceiroService.AlterarStatusSincronismoParaErroAoTentarSincronizar(aguardando.CfeSincronismoFinanceiroId);

                return;
            }


            try
            {
                // Always resends, so an existing note does not short-circuit.
                // SincronizarNotaFiscalSaidaCfe catches its own exceptions, so its outcome comes
                // only through RetornoService.Sucesso.
                SincronizarNotaFiscalSaidaCfe(cfe, venda, aguardando.SessaoCfe, true);
                if (RetornoService.Sucesso)
                {
                    _cfeSincronismoFinanceiroService.AlterarStatusSincronismoParaSincronizadoComSucesso(aguardando.CfeSincronismoFinanceiroId);
                }
                else
                {
                    _cfeSincronismoFinanceiroService.AlterarStatusSincronismoParaErroAoTentarSincronizar(aguardando.CfeSincronismoFinanceiroId);
                }

            }
            catch (Exception ex)
            {
                // Reached by exceptions from the status updates in the try, not from the note
                // building, which reports through RetornoService.
                IncluirCfeHistoricoErroSincronismoFinanceiro(aguardando.CfeSincronismoFinanceiroId, ex.Message);
                _cfeSincronismoFinanceiroService.AlterarStatusSincronismoParaErroAoTentarSincronizar(aguardando.CfeSincronismoFinanceiroId);
            }
        }

        /// <summary>
        /// Sends the cancellation of a sale. Any failure, including a null sale, missing CF-e or
        /// missing cancellation record, is written to history and the record is set to error.
        /// </summary>
        private void SincronizarPorSessoesCancelada(Venda venda, CfeSincronismoFinanceiro aguardando)
        {
            try
            {
                // The cancellation record is looked up by the CfeId of the sale's CF-e.
                var cfe = _cfeSaida.ObterPorVendaId(venda.VendaId, venda.PdvId);
                var cfeCancelamento = _cfeCancelamentoService.ObterPorId(cfe.CfeId);

                // Rebuilds a CancelamentoSat from the stored data: the Base64 XML is decoded, and
                // the stored date is formatted as yyyyMMddHHmmss for the receive-time parser.
                var cfeCanceladoXmlSat = new CancelamentoSat
                {
                    ArquivoCFeBase64Dec = Base64.Decodificar(cfeCancelamento.Xml),
                    TimeStamp = cfeCancelamento.DataHora.ToString("yyyyMMddHHmmss"),
                    ChaveConsulta = new ChaveCFe { Chave = cfe.ChaveCancelamento }
                };
                // The company id is the company code parsed as int; a non-numeric code throws into
                // the catch below.
                SincronizarNotaFiscalSaidaCfeCancelada(venda.VendaId, venda.PdvId, int.Parse(venda.Empresa.Codigo),
                    cfeCanceladoXmlSat);
                // Converts a reported failure into an exception so the catch writes the message to
                // history.
                if (!RetornoService.Sucesso)
                    throw new Exception(RetornoService.Mensagem);

                _cfeSincronismoFinanceiroService.AlterarStatusSincronismoParaSincronizadoComSucesso(aguardando.CfeSincronismoFinanceiroId);
            }
            catch (Exception ex)
            {
                IncluirCfeHistoricoErroSincronismoFinanceiro(aguardando.CfeSincronismoFinanceiroId, ex.Message);
                _cfeSincronismoFinanceiroService.AlterarStatusSincronismoParaErroAoTentarSincronizar(aguardando.CfeSincronismoFinanceiroId);
            }
        }

        /// <summary>
        /// Sums each tax field over all items, rates included. Two items with ICMS rate 18 each
        /// give an Aliquota of 36, while base and tax amounts add up as totals do.
        /// </summary>
        private Imposto ObterImpostosTotais(Venda venda)
        {
            return new Imposto
            {
                Icms = new Icms
                {
                    Aliquota = venda.Itens.Sum(x => x.Imposto.Icms.Aliquota),
                    Base = venda.Itens.Sum(x => x.Imposto.Icms.ValorBaseDeCalculo),
                    ValorImposto = venda.Itens.Sum(x => x.Imposto.Icms.ValorImpostoDevido)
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

        /// <summary>
        /// Copies one item's taxes. The ICMS CST is the origin's text followed by the CST's text;
        /// PIS and COFINS CSTs are copied as they are.
        /// </summary>
        private Imposto ObterImpostosItens(VendaItem item)
        {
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
                    Cst = item.Imposto.Pis.Cst
                },
                Cofins = new Cofins
                {
                    Aliquota = item.Imposto.Cofins.AliquotaPercetual,
                    AliquotaReal = item.Imposto.Cofins.AliquotaReal,
                    Base = item.Imposto.Cofins.ValorBaseDeCalculo,
                    ValorImposto = item.Imposto.Cofins.ValorImpostoDevido,
                    Cst = item.Imposto.Cofins.Cst
                }
            };
        }

        /// <summary>
        /// Lazy iterator that maps sale items to financial note items; ObterNfSaida forces it with
        /// ToList.
        /// </summary>
        private IEnumerable<NotaFiscalSaidaItemModel> ObterNfSaidaItens(IEnumerable<VendaItem> vendaItens, int empresaId)
        {
            foreach (var item in vendaItens)
            {
                ValorAproximado valorAproximado = item.ObterValorAproximado();
                // Enum.GetHashCode gives the underlying number, so the IBPT type is matched by
                // numeric value; without an NCM the text is "0", so tipo gets the member with
                // value 0.
                Enum.TryParse(item.Produto.Ncm == null ? "0" : item.Produto.Ncm.Tipo.GetHashCode().ToString(), out IbptTipoModel tipo);
                var ibptItem = new NotaFiscalSaidaItemIbptModel();
                // Without an NCM the item keeps an empty IBPT model, even though the approximate
                // values were already computed.
                if (item.Produto.Ncm != null)
                {
                    ibptItem = new NotaFiscalSaidaItemIbptModel
                    {
                        ValorImportadoFederal = valorAproximado.ValorImportadoFederal,
                        ValorNacionalFederal = valorAproximado.ValorNacionalFederal,
                        ValorEstadual = valorAproximado.ValorEstadual,
                        ValorMunicipal = valorAproximado.ValorMunicipal,
                        Ibpt = new IbptModel
                        {
                            AliquotaImportadoFederal = item.Produto.Ncm.AliquotaImportadoFederal,
                            AliquotaNacionalFederal = item.Produto.Ncm.AliquotaNacionalFederal,
                            AliquotaEstadual = item.Produto.Ncm.AliquotaEstadual,
                            AliquotaMunicipal = item.Produto.Ncm.AliquotaMunicipal,
                            Codigo = item.Produto.Ncm.Codigo,
                            Excecao = item.Produto.Ncm.Excecao,
                            Fonte = item.Produto.Ncm.Fonte,
                            Chave = item.Produto.Ncm.Chave,
                            Descricao = item.Produto.Ncm.Descricao,
                            Versao = item.Produto.Ncm.Versao,
                            Tipo = tipo
                        },
                    };
                }

                var anp = new NotaFiscalSaidaItemAnpModel();
                // The ANP block is filled only for products with an ANP code; its UF comes from
                // the issuing company's address.
                if (!string.IsNullOrEmpty(item.Produto.CodigoAnp))
                {
                    anp = new NotaFiscalSaidaItemAnpModel
                    {
                        Codigo = item.Produto.CodigoAnp,
                        Uf = item.Venda.Empresa.Endereco.Uf.ToString()
                    };
                }

                // The NCM code here comes from the item's own NCM, not the product's. The product
                // id is the product code parsed as int, so a non-numeric code throws. The discount
                // adds the item discount to its share of the sale discount.
                yield return new NotaFiscalSaidaItemModel
                {
                    Cfop = item.Cfop,
                    EmbalagemId = item.Produto.EmbalagemId,
                    EmpresaId = empresaId,
                    GrupoProdutoId = item.Produto.ProdutoGrupoId,
                    Impostos = ObterImpostosItens(item),
                    Ncm = item.Ncm.Codigo,
                    OrigemMercadoria = item.Imposto.Icms.Origem,
                    PercentualAcrescimo = decimal.Zero,
                    PercentualDesconto = decimal.Zero,
                    ProdutoId = int.Parse(item.Produto.Codigo),
                    Quantidade = item.Quantidade,
                    Sistema = 1,
                    ValorAcrescimo = item.ValorAcrescimoRatiado,
                    ValorDesconto = item.ValorDesconto + item.ValorDescontoRatiado,
                    ValorFrete = decimal.Zero,
                    ValorProduto = item.ValorItem,
                    ValorSeguro = decimal.Zero,
                    ValorTotalProduto = item.ValorBruto,
                    ValorTotalTabela = item.ValorBruto,
                    ValorUnitario = item.ValorUnitario,
                    ValorUnitarioTabela = item.ValorUnitario,
                    IbptItem = ibptItem,
                    Anp = anp
                };
            }
        }

        /// <summary>
        /// Builds the note header from the sale. The UF is matched by name, ignoring case; if no
        /// name matches, uf keeps the enum default.
        /// </summary>
        private NotaFiscalSaidaModel ObterNfSaida(Venda venda, int numeroCfe)
        {
            Enum.TryParse(venda.Empresa.Endereco.Uf.ToString(), true, out EstadoSiglaUF uf);

            // A sale with no client gets ClienteId 0; a missing vendor gives VendedorId 0.
            // TotalProdutos, TotalNotaFiscal, ValorReceber and ValorContabil all take the same
            // item-value sum.
            return new NotaFiscalSaidaModel
            {
                EmpresaId = int.Parse(venda.Empresa.Codigo),
                DataEmisao = venda.DataEmissao,
                DataLancamento = venda.DataEmissao,
                Especie = "CFE",
                Serie = "1",
                Numero = numeroCfe,
                ClienteId = (int)(venda.Cliente == null ? 0 : venda.Cliente.ClienteId),
                UF = uf,
                Situacao = NotaFiscalSaidaSituacaoModel.EmitidaNormal,
                ModeloDocumentoFiscal = 59,
                TotalProdutos = venda.ObterSomaDoValorItem(),
                Frete = decimal.Zero,
                Seguro = decimal.Zero,
                DespesasAcessoriais = decimal.Zero,
                TotalNotaFiscal = venda.ObterSomaDoValorItem(),
                Sistema = 1,
                FuncionarioId = venda.Operador.OperadorId,
                observacao = $"CFe: {numeroCfe} no PDV: {venda.PdvId}",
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
                NaturezaOperacao = "Venda Registrada no sistema PDV SAT.",
                NotaFiscalDevolucao = false,

                Impostos = ObterImpostosTotais(venda),
                Itens = ObterNfSaidaItens(venda.Itens, int.Parse(venda.Empresa.Codigo)).ToList()
            };
        }

        /// <summary>
        /// One link per order attached to the sale, all tagged with the sale's company and
        /// operator.
        /// </summary>
        private IEnumerable<PedidoClienteNotaFiscalModel> ObterPedidos(Venda venda)
        {
            foreach (var pedido in venda.Pedidos)
            {
                yield return new PedidoClienteNotaFiscalModel
                {
                    EmpresaId = int.Parse(venda.Empresa.Codigo),
                    PedidoId = (int)pedido.PedidoId,
                    FuncionarioId = venda.Operador.OperadorId
                };
            }
        }

        /// <summary>
        /// The type arrives as an int and is parsed back into the enum by numeric value. Any type
        /// other than cheque yields an empty model.
        /// </summary>
        private ChequeRecebidoModel ObterChequeRecebido(Pagamento pagamento, int notaFiscalSaidaPagamentoAVistaTipoModel, int empresaId, int clienteId)
        {
            Enum.TryParse(notaFiscalSaidaPagamentoAVistaTipoModel.ToString(), out NotaFiscalSaidaPagamentoAVistaTipoModel tipo);

            if (tipo != NotaFiscalSaidaPagamentoAVistaTipoModel.Cheque)
                return new ChequeRecebidoModel();


            // Copies the cheque data. The holder's name serves as both client name and contact,
            // and a phone, when present, goes to the observation as "Telefone: ...".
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
                Status = ChequeRecebidoStatusModel.Aberto,
                NomeCliente = pagamento.Cheque.Titular.Nome,
                Contato = pagamento.Cheque.Titular.Nome,
                Observacao = string.IsNullOrEmpty(pagamento.Cheque.Titular.Telefone) ? "" : $"Telefone: {pagamento.Cheque.Titular.Telefone}"
            };
        }

        /// <summary>
        /// Same int-to-enum round trip. Only card payments get account data, taken from the client
        /// card's account; other types yield an empty model.
        /// </summary>
        private BancoContaModel ObterBancoConta(Pagamento pagamento, int notaFiscalSaidaPagamentoAVistaTipoModel, Venda venda)
        {
            Enum.TryParse(notaFiscalSaidaPagamentoAVistaTipoModel.ToString(), out NotaFiscalSaidaPagamentoAVistaTipoModel tipo);

            if (tipo != NotaFiscalSaidaPagamentoAVistaTipoModel.Cartao)
                return new BancoContaModel();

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

        /// <summary>
        /// Card payments only: builds one movement item per installment, numbered by installment
        /// and credited on the sale's emission date.
        /// </summary>
        private CartaoMovimentoModel ObterCartaoMovimento(Pagamento pagamento, int notaFiscalSaidaPagamentoAVistaTipoModel, int empresaId, Venda venda)
        {
            Enum.TryParse(notaFiscalSaidaPagamentoAVistaTipoModel.ToString(), out NotaFiscalSaidaPagamentoAVistaTipoModel tipo);

            if (tipo != NotaFiscalSaidaPagamentoAVistaTipoModel.Cartao)
                return new CartaoMovimentoModel();

            var itens = new List<CartaoMovimentoItemModel>();
            foreach (var item in pagamento.PagamentoCartaoCliente.ObterParcelas())
            {
                itens.Add(new CartaoMovimentoItemModel
                {
                    CartaoId = pagamento.PagamentoCartaoCliente.CartaoCliente.CartaoClienteId,
                    EmpresaId = empresaId,
                    CartaoMovimentoItemId = item.Numero,
                    Data = venda.DataEmissao,
                    DataCredito = venda.DataEmissao,
                    Status = CartaoMovimentoItemStatusModel.Pendente,
                    ValorCredito = item.Valor,
                    ValorParcela = item.Valor
                });
            }

            // The receiving type is mapped by enum name.
            Enum.TryParse(pagamento.PagamentoCartaoCliente.CartaoCliente.TipoRecebimento.ToString(), out CartaoTipoRecebimentoModel tipoRecebimento);

            // Needs a client on the sale, since ClienteId is read without a null check. Payment
            // form id 3 is booked as credit and any other as debit.
            return new CartaoMovimentoModel
            {
                Cartao = new CartaoModel
                {
                    CartaoId = pagamento.PagamentoCartaoCliente.CartaoCliente.CartaoClienteId,
                    EmpresaId = int.Parse(venda.Empresa.Codigo),
                    Conta = ObterBancoConta(pagamento, NotaFiscalSaidaPagamentoAVistaTipoModel.Cartao.GetHashCode(), venda),
                    TipoRecebimento = tipoRecebimento
                },
                ClienteId = (int)venda.Cliente.ClienteId,
                EmpresaId = int.Parse(venda.Empresa.Codigo),
                Data = venda.DataEmissao,
                QuantidadeParcelas = pagamento.PagamentoCartaoCliente.ObterParcelas().Count(),
                Status = CartaoMovimentoStatusModel.Aberto,
                ValorCredito = pagamento.PagamentoCartaoCliente.Valor,
                ValorTotal = pagamento.PagamentoCartaoCliente.Valor,
                Itens = itens,
                Tipo = pagamento.FormaPagamento.FormaPagamentoId == 3 ? CartaoMovimentoTipoModel.Credito : CartaoMovimentoTipoModel.Debito
            };
        }

        /// <summary>
        /// Maps each payment to an immediate-payment entry, using the company's first history
        /// configuration; with no configuration, the first payment throws on historico.
        /// </summary>
        private IEnumerable<NotaFiscalSaidaPagamentoAVistaModel> ObterPagamentosAVista(Venda venda)
        {
            var retorno = new List<NotaFiscalSaidaPagamentoAVistaModel>();
            var historico = _historicoConfiguracaoAppService.ObterTodosPorEmpresaId(int.Parse(venda.Empresa.Codigo)).FirstOrDefault();

            foreach (Pagamento pagamento in venda.Pagamentos)
            {
                NotaFiscalSaidaPagamentoAVistaModel pagamentoNfSaida = new NotaFiscalSaidaPagamentoAVistaModel
                {
                    Data = pagamento.DataHora,
                    EmpresaId = int.Parse(venda.Empresa.Codigo),
                    Sistema = 1,
                    Valor = pagamento.ValorPago,
                    ClienteId = (int)venda.Cliente.ClienteId,
                };

                // The mapping is by description text, so renaming a payment form changes its
                // mapping. The vouchers and "Outros" are booked as cash with the cash history. A
                // description not listed here is still added, with Tipo and HistoricoId left at
                // the model's defaults.
                switch (pagamento.FormaPagamento.Descricao)
                {
                    case "Dinheiro":
                        pagamentoNfSaida.Tipo = NotaFiscalSaidaPagamentoAVistaTipoModel.Dinheiro;
                        pagamentoNfSaida.HistoricoId = historico.HistoricoSaidaDinheiroId;
                        break;
                    case "Cheque":
                        pagamentoNfSaida.Tipo = NotaFiscalSaidaPagamentoAVistaTipoModel.Cheque;
                        pagamentoNfSaida.HistoricoId = historico.HistoricoSaidaChequeId;
                        pagamentoNfSaida.ChequeRecebido = ObterChequeRecebido(pagamento, pagamentoNfSaida.Tipo.GetHashCode(), int.Parse(venda.Empresa.Codigo), (int)venda.Cliente.ClienteId);
                        pagamentoNfSaida.Nome = pagamentoNfSaida.ChequeRecebido.NomeCliente;
                        pagamentoNfSaida.NumeroDocumento = pagamentoNfSaida.ChequeRecebido.Cheque.NumeroCheque;
                        break;
                    case "Cartão de Crédito":
                        pagamentoNfSaida.Tipo = NotaFiscalSaidaPagamentoAVistaTipoModel.Cartao;
                        pagamentoNfSaida.HistoricoId = historico.HistoricoSaidaCartaoId;
                        pagamentoNfSaida.BancoContaId = ObterBancoConta(pagamento, pagamentoNfSaida.Tipo.GetHashCode(), venda).BancoContaId;
                        pagamentoNfSaida.CartaoMovimento = ObterCartaoMovimento(pagamento, pagamentoNfSaida.Tipo.GetHashCode(), int.Parse(venda.Empresa.Codigo), venda);
                        break;
                    case "Cartão de Débito":
                        pagamentoNfSaida.Tipo = NotaFiscalSaidaPagamentoAVistaTipoModel.Cartao;
                        pagamentoNfSaida.HistoricoId = historico.HistoricoSaidaCartaoId;
                        pagamentoNfSaida.BancoContaId = ObterBancoConta(pagamento, pagamentoNfSaida.Tipo.GetHashCode(), venda).BancoContaId;
                        pagamentoNfSaida.CartaoMovimento = ObterCartaoMovimento(pagamento, pagamentoNfSaida.Tipo.GetHashCode(), int.Parse(venda.Empresa.Codigo), venda);
                        break;
                    case "Vale Alimentação":
                        pagamentoNfSaida.Tipo = NotaFiscalSaidaPagamentoAVistaTipoModel.Dinheiro;
                        pagamentoNfSaida.HistoricoId = historico.HistoricoSaidaDinheiroId;
                        break;
                    case "Vale Refeição":
                        pagamentoNfSaida.Tipo = NotaFiscalSaidaPagamentoAVistaTipoModel.Dinheiro;
                        pagamentoNfSaida.HistoricoId = historico.HistoricoSaidaDinheiroId;
                        break;
                    case "Vale Presente":
                        pagamentoNfSaida.Tipo = NotaFiscalSaidaPagamentoAVistaTipoModel.Dinheiro;
                        pagamentoNfSaida.HistoricoId = historico.HistoricoSaidaDinheiroId;
                        break;
                    case "Vale Combustível":
                        pagamentoNfSaida.Tipo = NotaFiscalSaidaPagamentoAVistaTipoModel.Dinheiro;
                        pagamentoNfSaida.HistoricoId = historico.HistoricoSaidaDinheiroId;
                        break;
                    case "Outros":
                        pagamentoNfSaida.Tipo = NotaFiscalSaidaPagamentoAVistaTipoModel.Dinheiro;
                        pagamentoNfSaida.HistoricoId = historico.HistoricoSaidaDinheiroId;
                        break;
                    // continue skips Add, so store-credit payments never become immediate entries.
                    case "Crédito Loja":
                        continue;
                }
                retorno.Add(pagamentoNfSaida);
            }

            return retorno;
        }


        /// <summary>
        /// Turns each payment with form id 5 into an open receivable, with the configured term
        /// history and the due date taken from the payment.
        /// </summary>
        public IEnumerable<ContaReceberModel> ObterPagamentosAPrazo(Venda venda)
        {
            var retorno = new List<ContaReceberModel>();
            var historico = _historicoConfiguracaoAppService.ObterTodosPorEmpresaId(int.Parse(venda.Empresa.Codigo)).FirstOrDefault();
            var pagamentosAPrazo = venda.Pagamentos.ToList().FindAll(x => x.FormaPagamento.FormaPagamentoId == 5);

            foreach (var pagamento in pagamentosAPrazo)
            {
                retorno.Add(new ContaReceberModel()
                {
                    ClienteId = (int)venda.Cliente.ClienteId,
                    DataEmissao = pagamento.DataHora,
                    DataVencimento = DateTime.Parse(pagamento.DataVencimento.ToString()),
                    EmpresaId = int.Parse(venda.Empresa.Codigo),
                    FuncionarioId = venda.Operador.OperadorId,
                    Situacao = ContaReceberSituacaoModel.Aberta,
                    Valor = pagamento.ValorPago,
                    HistoricoId = historico.HistoricoSaidaPrazoId
                });
            }

            return retorno;
        }

        #region Banco de Dados PDV

        /// <summary>
        /// Queues a sale for sync. The sale status always starts as EmitidaNaoEnviada, and the
        /// returned entity is the one the service gives back, not the local instance.
        /// </summary>
        public CfeSincronismoFinanceiro IncluirCfeSincronismoFinanceiro(long vendaId, int sessaoCfe, int numeroCfe, EnumCfeSincronismoStatus cfeSincronismoStatus, string descricaoRetorno = "")
        {
            CfeSincronismoFinanceiro cfeSincronismoFinanceiro = new CfeSincronismoFinanceiro
            {
                VendaId = vendaId,
                SessaoCfe = sessaoCfe,
                NumeroCfe = numeroCfe,
                VendaStatus = EnumVendaStatus.EmitidaNaoEnviada,
                SinconismoStatus = cfeSincronismoStatus
            };
            cfeSincronismoFinanceiro = _cfeSincronismoFinanceiroService.Incluir(cfeSincronismoFinanceiro);

            return cfeSincronismoFinanceiro;
        }

        /// <summary>
        /// Adds an error line to a queued record's history; the queue methods call it before
        /// setting error status.
        /// </summary>
        public void IncluirCfeHistoricoErroSincronismoFinanceiro(long cfeSincronismoFinanceiroId, string descricaoErro)
        {
            _cfeSincronismoFinanceiroService.IncluirHistoricoErro(new CfeSincronismoFinanceiroHistoricoErro
            {
                CfeSincronismoFinanceiroId = cfeSincronismoFinanceiroId,
                Descricao = descricaoErro
            });
        }

        public void AlterarStatusSincronismoParaSincronizadoComSucesso(long cfeSincronismoFinanceiroId)
        {
            _cfeSincronismoFinanceiroService.AlterarStatusSincronismoParaSincronizadoComSucesso(cfeSincronismoFinanceiroId);
        }

        /// <summary>
        /// Sets error status through the service's ...ErroAoTentarSincronizar call.
        /// </summary>
        public void AlterarStatusSincronismoParaErroAoTentarSincronizado(long cfeSincronismoFinanceiroId)
        {
            _cfeSincronismoFinanceiroService.AlterarStatusSincronismoParaErroAoTentarSincronizar(cfeSincronismoFinanceiroId);
        }

        public void AlterarStatusSincronismoVendaParaCancelada(long vendaId)
        {
            _cfeSincronismoFinanceiroService.AlterarStatusVendaParaCancelada(vendaId);
        }

        public CfeSincronismoFinanceiro ObterSincronismoPorVendaId(long vendaId)
        {
            return _cfeSincronismoFinanceiroService.ObterPorVendaId(vendaId);
        }

        #endregion

        #region Funcoes para Preencher as Grids

        /// <summary>
        /// Loads every successful record, then filters in memory on the date part only, so a record
        /// made late on the final day still passes. The newest records come first.
        /// </summary>
        public void PreencherGridSincronizadas()
        {
            var sincronizados = _cfeSincronismoFinanceiroService.ObterTodosPorSincronizadoComSucesso().ToList()
                .FindAll(x => x.DataHoraCadastro.Date >= dtpInicial.Value.Date &&
                              x.DataHoraCadastro.Date <= dtpFinal.Value.Date)
                .OrderByDescending(x => x.DataHoraCadastro);

            dgvSincronizadas.Rows.Clear();
            dgvSincronizadas.AllowUserToAddRows = true;
            dgvSincronizadas.ReadOnly = false;
            foreach (var venda in sincronizados)
            {
                // Values must follow the column order: id, sale, date, CF-e number, status, then
                // the error-history collection in the hidden last column.
                dgvSincronizadas.Rows.Add(venda.CfeSincronismoFinanceiroId,
                    venda.VendaId,
                    venda.DataHoraCadastro.ToString("dd/MM/yyyy HH:mm:ss"),
                    venda.NumeroCfe,
                    venda.SinconismoStatus,
                    venda.HistoricoErros);
            }

            dgvSincronizadas.AllowUserToAddRows = false;
        }

        /// <summary>
        /// Same date filter over records in error status, kept in the order the service returns
        /// them.
        /// </summary>
        public void PreencherGridNaoSincronizadas()
        {
            var naoSincronizados = _cfeSincronismoFinanceiroService.ObterTodosPorStatusErro().ToList()
                .FindAll(x => x.DataHoraCadastro.Date >= dtpInicial.Value.Date &&
                              x.DataHoraCadastro.Date <= dtpFinal.Value.Date);

            dgvNaoSincronizadas.Rows.Clear();
            dgvNaoSincronizadas.AllowUserToAddRows = true;
            dgvNaoSincronizadas.ReadOnly = false;
            foreach (var venda in naoSincronizados)
            {
                // The hidden sixth column keeps the HistoricoErros object itself;
                // DgvNaoSincronizadas_SelectionChanged reads it back from Cells[5].
                dgvNaoSincronizadas.Rows.Add(venda.CfeSincronismoFinanceiroId,
                    venda.VendaId,
                    venda.DataHoraCadastro.ToString("dd/MM/yyyy HH:mm:ss"),
                    venda.NumeroCfe,
                    venda.SinconismoStatus,
                    venda.HistoricoErros);
            }

            dgvNaoSincronizadas.AllowUserToAddRows = false;

            // The count is padded to three digits, so 7 shows as "007".
            lblQtdRegistros.Text = $"Total de Registros não Sincronizadas: {naoSincronizados.Count().ToString("000")}";
        }

        /// <summary>
        /// Replaces the history grid with the given entries: two hidden ids, then the time and the
        /// description.
        /// </summary>
        public void PreencherGridNaoSincronizadasHistorico(IEnumerable<CfeSincronismoFinanceiroHistoricoErro> historicosErro)
        {
            dgvNaoSincronizadasHistorico.Rows.Clear();
            dgvNaoSincronizadasHistorico.AllowUserToAddRows = true;
            dgvNaoSincronizadasHistorico.ReadOnly = false;

            foreach (var historico in historicosErro)
            {
                dgvNaoSincronizadasHistorico.Rows.Add(historico.CfeSincronismoFinanceiroHistoricoErroId,
                    historico.CfeSincronismoFinanceiroId, historico.DataHora.ToString("dd/MM/yyyy HH:mm:ss"),
                    historico.Descricao);
            }

            dgvNaoSincronizadasHistorico.AllowUserToAddRows = false;
        }

        /// <summary>
        /// The history grid is emptied first, since the row it belonged to may be gone after
        /// reloading.
        /// </summary>
        public void Atualizar()
        {
            PreencherGridNaoSincronizadasHistorico(new List<CfeSincronismoFinanceiroHistoricoErro>());
            PreencherGridNaoSincronizadas();
            PreencherGridSincronizadas();
        }
        #endregion

        #region Eventos de Click e Change dos componentes do Formulario
        /// <summary>
        /// The WinForms timer ticks every 100 ms by default, so the warning label switches between
        /// red and the background colour as the clock second turns even or odd.
        /// </summary>
        private void Timer_Tick(object sender, System.EventArgs e)
        {
            if (DateTime.Now.Second % 2 == 0)
                lblFinanceiro.ForeColor = Color.Red;
            else
                lblFinanceiro.ForeColor = Color.Gainsboro;
        }

        /// <summary>
        /// Shows the error history kept in the hidden column of the current row. When the row or
        /// that value is null, the history grid keeps its previous contents.
        /// </summary>
        private void DgvNaoSincronizadas_SelectionChanged(object sender, System.EventArgs e)
        {
            if (dgvNaoSincronizadas.CurrentRow != null && dgvNaoSincronizadas.CurrentRow.Cells[5].Value != null)
            {
                var historicos =
                    (IEnumerable<CfeSincronismoFinanceiroHistoricoErro>)dgvNaoSincronizadas.CurrentRow.Cells[5].Value;
                PreencherGridNaoSincronizadasHistorico(historicos);
            }
        }

        /// <summary>
        /// ControlBox is off, so this button is the form's own way to close; the blinking timer is
        /// stopped first.
        /// </summary>
        private void BtnFechar_Click(object sender, System.EventArgs e)
        {
            timer.Enabled = false;
            Close();
        }

        /// <summary>
        /// Retries the selected record after three checks in turn: no run in progress, financial
        /// database reachable, and a row selected.
        /// </summary>
        private async void TsmTentarReeinviar_Click(object sender, System.EventArgs e)
        {
            if (_sincronizando)
                return;

            if (!VerificarSeFinanceiroEstaAcessivel())
                return;

            if (dgvNaoSincronizadas.CurrentRow == null)
                return;

            // The id comes from the hidden col_id cell of the current row.
            var cfeSincronismoNaoSincronizadaId = long.Parse(dgvNaoSincronizadas.CurrentRow.Cells["col_id"].Value.ToString());
            _cfeSincronismoFinanceiroService.AlterarStatusSincronismoParaTentarSincronizarNovamente(cfeSincronismoNaoSincronizadaId);

            // The refresh runs once the background work has ended.
            await Start();
            Atualizar();
        }

        private void BtnAtualizar_Click(object sender, System.EventArgs e)
        {
            if (_sincronizando)
                return;
            Atualizar();
        }

        /// <summary>
        /// Marks every row in the grid for retry, which means only the records inside the current
        /// date filter, then runs the queue once.
        /// </summary>
        private async void TentarSincronizarNovamenteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (_sincronizando)
                return;

            if (!VerificarSeFinanceiroEstaAcessivel())
                return;

            // Needs a current row even though the loop uses all rows; an empty grid stops here.
            if (dgvNaoSincronizadas.CurrentRow == null)
                return;

            for (int i = 0; i < dgvNaoSincronizadas.Rows.Count; i++)
            {
                var cfeSincronismoNaoSincronizadaId = long.Parse(dgvNaoSincronizadas.Rows[i].Cells["col_id"].Value.ToString());
                _cfeSincronismoFinanceiroService.AlterarStatusSincronismoParaTentarSincronizarNovamente(cfeSincronismoNaoSincronizadaId);
            }

            await Start();
            Atualizar();
        }

        /// <summary>
        /// Reapplies the date filter; the history grid is left as it is.
        /// </summary>
        private void BtnPesquisa_Click(object sender, System.EventArgs e)
        {
            if (_sincronizando)
                return;
            PreencherGridNaoSincronizadas();
            PreencherGridSincronizadas();
        }
        #endregion

        /// <summary>
        /// Reloads both grids when the form appears, after the constructor's first load.
        /// </summary>
        private void FrmCfeSincronismoFinanceiro_Shown(object sender, EventArgs e)
        {
            PreencherGridNaoSincronizadas();
            PreencherGridSincronizadas();
        }
    }
}
