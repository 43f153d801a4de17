/*
 * Turns pending change entries for operator/seller records into remittance records for the
 * INTEGRADOR_FINANCEIRO file, with one record per PDV for each entry. A non-delete entry is
 * matched to its operator by code and company and rendered as a fixed-width line. A delete entry
 * carries only its code.
 */
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Entities.Operadores;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.Operadores
{
    public class ExportacaoOperador
    {
        public IEnumerable<ExportacaoPdvRemessa> ObterBancoContasParaExportacao(IEnumerable<Operador> operadores, IEnumerable<ControleIntegracaoPdv> controles, IEnumerable<PdvFinanceiro> pdvsFinanceiro)
        {
            var operador = new Operador();
            // Only entries for the OperadorVendedor table are used; entries for other tables
            // produce nothing here.
            var controlesOperador = controles.ToList().FindAll(x => x.Tabela == Domain.Enums.EnumTabela.OperadorVendedor);

            var exportacoes = new List<ExportacaoPdvRemessa>();

            var texto = "";

            foreach (var controle in controlesOperador)
            {
                // A code of "0" is skipped, so it yields no record for any PDV.
                if (controle.Codigo == "0") continue;
                operador = operadores.FirstOrDefault(x => x.Codigo == controle.Codigo && x.Empresa.EmpresaId == controle.EmpresaId);

                // The line does not depend on the PDV, so the same text is repeated for each one:
                // 2 entries and 3 PDVs give 6 records.
                foreach (var pdv in pdvsFinanceiro)
                {
                    try
                    {
                        if (controle.Operacao != Domain.Enums.EnumOperacaoSql.Delete)
                        {

                            // Field widths are 4, 4, 50, 11, 20, 25, 1 and 1, which makes 116
                            // characters when every value fits. PadRight only pads, so a longer
                            // value shifts all later fields. A null or empty CPF becomes 11
                            // blanks.
                            texto = operador.Empresa.EmpresaId.ToString().PadRight(4) +  operador.Codigo.PadRight(4) + operador.Nome.PadRight(50) + (string.IsNullOrEmpty(operador.Cpf) ? "" : operador.Cpf).PadRight(11) + operador.Login.PadRight(20) + operador.Senha.PadRight(25)
                                  + operador.TipoOperador.GetHashCode().ToString().PadRight(1) + (operador.Ativo ? "1" : "0").PadRight(1);
                        }
                    }
                    catch(Exception ex)
                    {
                        // A failure is rethrown with the operator's code and name placed before
                        // the original message.
                        throw new Exception(string.Format("Dificuldade ao tentar exportar Funcionário Vendedor: {0} - Nome: {1}\n\n{2}", operador.Codigo, operador.Nome, ex.Message));
                    }

                    var exportacao = new ExportacaoPdvRemessa()
                    {
                        NomeArquivo = "INTEGRADOR_FINANCEIRO",
                        NumeroPdv = pdv.PdvFinanceiroId,
                        Operacao = controle.Operacao,
                        Tabela = controle.Tabela,
                        Texto = controle.Operacao == Domain.Enums.EnumOperacaoSql.Delete ? controle.Codigo.ToString() : texto
                    };

                    exportacoes.Add(exportacao);
                }
            }

            return exportacoes;
        }
    }
}
