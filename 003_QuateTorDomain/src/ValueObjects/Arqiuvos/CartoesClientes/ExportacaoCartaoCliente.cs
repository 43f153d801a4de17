/*
 * Builds the card records sent to each point-of-sale financial terminal. It keeps only the
 * card-table integration controls and finds each card by comparing its id, written as text, with
 * the control's code. For every terminal it then emits one remittance: a fixed-width line of card
 * and account data for inserts and updates, or just the control code for deletes. The result has
 * one entry per control per terminal, so 2 controls and 3 terminals give 6 entries.
 */
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.CartoesClientes
{
    public class ExportacaoCartaoCliente
    {
        public IEnumerable<ExportacaoPdvRemessa> ObterCartoesClientesParaExportacao(IEnumerable<CartaoCliente> catoesClientes, IEnumerable<ControleIntegracaoPdv> controles, IEnumerable<PdvFinanceiro> pdvsFinanceiro)
        {
            var cartaoCliente = new CartaoCliente();
            // Controls for any other table are ignored.
            var controles2 = controles.ToList().FindAll(x => x.Tabela == EnumTabela.Cartao);

            var exportacoes = new List<ExportacaoPdvRemessa>();
            var dados = "";
            foreach (var controle in controles2)
            {
                // A control whose code is "0" produces no entries for any terminal.
                if (controle.Codigo == "0")
                {
                    continue;
                }

                cartaoCliente = catoesClientes.FirstOrDefault(x => x.CartaoClienteId.ToString() == controle.Codigo);
                // The same line is rebuilt for each terminal, so every terminal receives identical
                // text for a given control.
                foreach (var pdvFinanceiro in pdvsFinanceiro)
                {
                    try
                    {
                        if (controle.Operacao != EnumOperacaoSql.Delete)
                        {
                            // Fields are left-aligned and padded to fixed widths that add up to 78
                            // characters. PadRight never truncates, so a longer value, such as a
                            // 35-character description, shifts every later field. The two enums
                            // are written as numbers from GetHashCode. The instalment count uses
                            // the format "000", so 5 becomes "005".
                            dados = cartaoCliente.CartaoClienteId.ToString().PadRight(4) +
                                cartaoCliente.Conta.EmpresaId.ToString().PadRight(4) +
                                cartaoCliente.Conta.BancoCodigo.PadRight(10) +
                                cartaoCliente.Conta.AgenciaCodigo.PadRight(10) +
                                cartaoCliente.Conta.AgenciaDigito.PadRight(1) +
                                cartaoCliente.Conta.ContaCodigo.PadRight(10) +
                                cartaoCliente.Conta.ContaDigito.PadRight(1) +
                                cartaoCliente.Descricao.PadRight(30) +
                                cartaoCliente.TipoRecebimento.GetHashCode().ToString().PadRight(2) +
                                cartaoCliente.TipoCartao.GetHashCode().ToString().PadRight(2) +
                                (cartaoCliente.Ativo ? "1" : "0").PadRight(1) +
                                cartaoCliente.QuantidadeParcelasLiberadas.ToString("000").PadLeft(3);

                        }
                    }
                    catch (Exception e)
                    {
                        // Any error while building the line is rethrown with the card id and
                        // description, followed by the original message.
                        throw new Exception(string.Format("Dificuldade ao tentar exportar cartão id: {0} - descrição: {1}\n\n{2}",
                            cartaoCliente.CartaoClienteId, cartaoCliente.Descricao, e.Message));
                    }

                    var exportacao = new ExportacaoPdvRemessa
                    {
                        NomeArquivo = "INTEGRADOR_FINANCEIRO",
                        NumeroPdv = pdvFinanceiro.PdvFinanceiroId,
                        Operacao = controle.Operacao,
                        Tabela = controle.Tabela,
                        Texto = (controle.Operacao == EnumOperacaoSql.Delete) ? controle.Codigo.ToString() : dados
                    };
                    exportacoes.Add(exportacao);
                }
            }
            return exportacoes;
        }
    }
}
