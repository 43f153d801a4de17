/*
 * Turns SAT CF-e documents or NFC-e invoices into rows for the sales summary report, filling two
 * static lists that callers read after the call. Each Preparar method replaces both lists, so only
 * the results of the last call remain. For each sale it copies issuer, totals, customer and
 * status, and resolves payment descriptions through the payment service. It also adds one
 * payment-form row per payment; that row's value counts only when the status starts with "Env" and
 * is net of change.
 */
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Nfces;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.Xml;
using QuateTor.Infra.Xml.XmlSat;
using QuateTor.Infra.Xml.XmlSat.Sats;

namespace QuateTor.Infra.Impressao.ValueObjects.Relatorios.Venda
{
    public class ModeloResumoVendaPreparaLista
    {

        /// <summary>
        /// Replaced on each Preparar call, so callers must read it before preparing again.
        /// </summary>
        public static List<ModeloResumoVenda01> ModeloResumoVendas { get; private set; }


        /// <summary>
        /// Holds one entry per payment across all sales, tagged with the terminal and the
        /// payment-form id for grouping.
        /// </summary>
        public static List<ModeloResumoVenda01GrupoFormaPgto> ModeloResumoVendasFormaPagamentos { get; private set; }

        public static void PrepararCfes(IEnumerable<Cfe> cfes, string periodo, IFormaPagamentoService formaPagamentoService)
        {
            ModeloResumoVendasFormaPagamentos = new List<ModeloResumoVenda01GrupoFormaPgto>();
            ModeloResumoVendas = new List<ModeloResumoVenda01>();

            var chave = new ChaveCFe();

            // Empty input leaves both lists empty and skips the payment service call.
            if (cfes.Count() > 0)
            {
                var formasPagamento = formaPagamentoService.ObterTodos(true);

                foreach (var cfe in cfes)
                {
                    var venda = new ModeloResumoVenda01();
                    venda.RazaoSocial = cfe.InfCfe.Emit.xNome;
                    venda.Cnpj = cfe.InfCfe.Emit.CNPJ.CpfCnpjFormatacao();
                    venda.Periodo = periodo;
                    // The terminal number is text in the document; a non-numeric value makes
                    // int.Parse throw.
                    venda.PdvId = int.Parse(cfe.InfCfe.Ide.numeroCaixa);
                    // Date and time are concatenated before ObterDataHoraRetono converts them.
                    venda.DataEmissao = (cfe.InfCfe.Ide.dEmi + cfe.InfCfe.Ide.hEmi).ObterDataHoraRetono().ToString("dd/MM/yyyy HH:mm:ss");
                    var canceladoComplemento = "";
                    // A cancellation appends "/" and the six-digit number read from its key. "nfe"
                    // is prefixed before ChaveCFe parses the key, so cancel number 123 on sale 456
                    // reads "456/000123".
                    if(!string.IsNullOrEmpty(cfe.ChaveCancelamento))
                    {
                        chave.Chave = string.Format("nfe{0}",cfe.ChaveCancelamento);
                        canceladoComplemento = string.Format("/{0}", chave.NumeroCFe.ToString().PadLeft(6,'0'));    
                    }
                    venda.NumeroCfe = string.Format("{0}{1}", cfe.InfCfe.Ide.nCFe, canceladoComplemento);
                    venda.ValorBruto = cfe.InfCfe.Total.IcmsTot.vProd;
                    // Adds item discounts to the subtotal discount; the surcharge below adds
                    // vOutro to the subtotal surcharge in the same way.
                    venda.ValorDesconto = cfe.InfCfe.Total.IcmsTot.vDesc + cfe.InfCfe.Total.DescAcrEntr.vDescSubtot;
                    venda.ValorAcrescimo = cfe.InfCfe.Total.IcmsTot.vOutro + cfe.InfCfe.Total.DescAcrEntr.vAcresSubtot;
                    venda.ValorCfe = cfe.InfCfe.Total.vCFe;
                    // The status text is cut to its first three characters, the key later compared
                    // with "Env".
                    venda.EstaCancelado = cfe.CfeStatus.ToString().Substring(0, 3);
                    venda.ClienteNome = cfe.InfCfe.Dest.xNome;
                    // The CNPJ is used when present; otherwise the CPF is used.
                    venda.ClienteCnpjCpf = string.IsNullOrEmpty(cfe.InfCfe.Dest.CNPJ) ? cfe.InfCfe.Dest.CPF.CpfCnpjFormatacao() : cfe.InfCfe.Dest.CNPJ.CpfCnpjFormatacao();
                    foreach (var pgto in cfe.InfCfe.Pgto.Mp)
                    {
                        var formaPagamentoId = int.Parse(pgto.cMP);
                        // Assumes every payment code exists in the list. An unknown code makes
                        // FirstOrDefault return null, and the Descricao access then throws.
                        var formadePagamento = formasPagamento.FirstOrDefault(x => x.FormaPagamentoId == formaPagamentoId).Descricao;
                        var valorPgtoStr = string.Format("{0} {1}\n", formadePagamento, pgto.vMP);
                        venda.FormaPagamento += valorPgtoStr;

                        // Cash rows are relabelled "Dinheiro - Troco" and are net of the
                        // document's change, so a 50.00 cash payment with 8.00 change records
                        // 42.00. Documents whose status does not start with "Env" record 0.
                        ModeloResumoVendasFormaPagamentos.Add(new ModeloResumoVenda01GrupoFormaPgto
                                                                  {
                                                                      PdvId = venda.PdvId,
                                                                      FormaPagamentoId = formaPagamentoId,
                                                                      FormaPagamentoDescricao = formadePagamento.Equals("Dinheiro") ? "Dinheiro - Troco" : formadePagamento,
                                                                      FormaPagamentoValor = venda.EstaCancelado.Equals("Env") ? pgto.vMP - (formadePagamento.Equals("Dinheiro") ? cfe.InfCfe.Pgto.vTroco : 0) : 0
                                                                  });
                    }

                    // Change is appended as a separate negative line after the payments.
                    if (cfe.InfCfe.Pgto.vTroco > 0)
                    {
                        venda.FormaPagamento += string.Format("Troco -{0}\n", cfe.InfCfe.Pgto.vTroco);
                    }


                    ModeloResumoVendas.Add(venda);

                }
            }

        }

        /// <summary>
        /// Builds the same rows as PrepararCfes, but reads the data from the sale behind each
        /// invoice, where change is stored per payment.
        /// </summary>
        public static void PrepararNfces(IEnumerable<Nfce> nfces, string periodo, IFormaPagamentoService formaPagamentoService)
        {
            ModeloResumoVendasFormaPagamentos = new List<ModeloResumoVenda01GrupoFormaPgto>();
            ModeloResumoVendas = new List<ModeloResumoVenda01>();

            var chave = new ChaveCFe();

            if (nfces.Count() > 0)
            {
                var formasPagamento = formaPagamentoService.ObterTodos(true);

                foreach (var nfce in nfces)
                {
                    var venda = new ModeloResumoVenda01();
                    venda.RazaoSocial = nfce.Venda.Emitente.RazaoSocial;
                    venda.Cnpj = nfce.Venda.Emitente.Cnpj.CpfCnpjFormatacao();
                    venda.Periodo = periodo;
                    venda.PdvId = nfce.Venda.PdvId;
                    venda.DataEmissao = nfce.Venda.VendaNfce.DataHoraNfce.ToString("dd/MM/yyyy HH:mm:ss");
                    // Joins series and number with a dash, for example "1-345".
                    venda.NumeroCfe = string.Format("{0}-{1}", nfce.Serie, nfce.Numero);
                    venda.ValorBruto = nfce.Venda.Itens.Where(x => x.Ativo).Sum(x => x.ValorBruto);
                    venda.ValorDesconto = nfce.Venda.ObterSomaDosDescontosDosItens();
                    // Invoices carry no surcharge; the gross value is the active items' gross.
                    venda.ValorAcrescimo = 0;
                    venda.ValorCfe = nfce.Valor;
                    // Uses the same three-character status key as for CF-e.
                    venda.EstaCancelado = nfce.Status.ToString().Substring(0, 3);
                    venda.ClienteNome = nfce.Venda.Destinatario.Nome;
                    venda.ClienteCnpjCpf = nfce.Venda.ConsumidorCpfCnpj.CpfCnpjFormatacao();
                    foreach (var pgto in nfce.Venda.Pagamentos)
                    {

                        // Uses the same lookup rule as for CF-e: an unmatched id makes the
                        // Descricao access throw.
                        var formadePagamento = formasPagamento.FirstOrDefault(x => x.FormaPagamentoId == pgto.FormaPagamento.FormaPagamentoId).Descricao;
                        // The paid value is formatted with N2, giving two decimals with group
                        // separators in the current culture.
                        var valorPgtoStr = string.Format("{0} {1}\n", formadePagamento, pgto.ValorPago.ToString("N2"));
                        venda.FormaPagamento += valorPgtoStr;

                        // Here every payment subtracts its own ValorTroco, not only cash. A
                        // payment of 100.00 with 20.00 change records 80.00 when the status starts
                        // with "Env".
                        ModeloResumoVendasFormaPagamentos.Add(new ModeloResumoVenda01GrupoFormaPgto
                                                                  {
                                                                      PdvId = venda.PdvId,
                                                                      FormaPagamentoId = pgto.FormaPagamento.FormaPagamentoId,
                                                                      FormaPagamentoDescricao = formadePagamento.Equals("Dinheiro") ? "Dinheiro - Troco" : formadePagamento,
                                                                      FormaPagamentoValor = venda.EstaCancelado.Equals("Env") ? pgto.ValorPago - pgto.ValorTroco : 0
                                                                  });
                    }
                    // Totals the change across all payments and shows it once per sale.
                    var troco = nfce.Venda.Pagamentos.Sum(x => x.ValorTroco);
                    if (troco > 0)
                    {
                        venda.FormaPagamento += string.Format("Troco -{0}\n", troco);
                    }

                    ModeloResumoVendas.Add(venda);

                }
            }

        }

    }
}
