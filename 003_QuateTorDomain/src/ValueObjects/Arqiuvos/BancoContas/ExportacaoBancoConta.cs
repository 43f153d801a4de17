/*
 * Builds fixed-width bank account records to send to each point-of-sale terminal. Control entries
 * for the bank account table are matched to accounts by id and company. Each control whose code is
 * not "0" produces one record for every terminal in pdvsFinanceiro. Insert and update controls
 * carry a 37-character account line, and delete controls carry only the control code. The column
 * layout is the one ImportarBancoConta parses back.
 */
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.BancoContas
{
    public class ExportacaoBancoConta
    {
        public IEnumerable<ExportacaoPdvRemessa> ObterBancoContasParaExportacao(IEnumerable<BancoConta> bancoContas, IEnumerable<ControleIntegracaoPdv> controles, IEnumerable<PdvFinanceiro> pdvsFinanceiro)
        {
            var bancoConta = new BancoConta();

            // Only controls tagged EnumTabela.BancoConta are exported, and every other control in
            // the list is ignored.
            var controleRetornoBancoConta = controles.ToList().FindAll(x => x.Tabela == EnumTabela.BancoConta);

            var exportacao = new List<ExportacaoPdvRemessa>();

            // Delete records never use this line, because their text is the control code instead.
            var linha = "";

            foreach (var controle in controleRetornoBancoConta)
            {
                // A control with code "0" is skipped entirely, so no terminal receives a record
                // for it.
                if (controle.Codigo == "0") continue;

                // The account id is compared as text with the control code, and the company must
                // match as well. FirstOrDefault gives null when nothing matches.
                bancoConta = bancoContas.FirstOrDefault(x => x.BancoContaId.ToString() == controle.Codigo && x.EmpresaId == controle.EmpresaId);

                foreach (var pdv in pdvsFinanceiro)
                {
                    try
                    {
                        if (controle.Operacao != EnumOperacaoSql.Delete)
                        {
                            // Each field is right-padded to its width, and the trailing comments
                            // give the width and end column, so EmpresaId 7 becomes "7   ".
                            // PadRight never truncates, so a longer value pushes later fields out
                            // of the columns the importer reads.
                            linha = bancoConta.EmpresaId.ToString().PadRight(4) +           //4   - 4
                                    bancoConta.BancoCodigo.PadRight(10) +                   //10  - 14
                                    bancoConta.AgenciaCodigo.PadRight(10) +                 //10  - 24
                                    bancoConta.AgenciaDigito.PadRight(1) +                  //1   - 25
                                    bancoConta.ContaCodigo.PadRight(10) +                   //10  - 35
                                    bancoConta.ContaDigito.PadRight(1) +                    //1   - 36
                                    (bancoConta.Ativo ? "1" : "0").PadRight(1);              //1   - 37
                        }
                    }
                    catch (Exception ex)
                    {
                        // Rethrows with the account id and company, followed by a blank line and
                        // the original message, so the failing account can be identified.
                        throw new Exception(string.Format("Dificuldade ao tentar exportar bancoContaId: {0} - EmpresaId: {1}\n\n{2}",
                            bancoConta.BancoContaId, bancoConta.EmpresaId, ex.Message));
                    }

                    // One record is added per terminal, and NumeroPdv carries the terminal id.
                    var remessa = new ExportacaoPdvRemessa()
                    {
                        NomeArquivo = "INTEGRADOR_FINANCEIRO",
                        NumeroPdv = pdv.PdvFinanceiroId,
                        Operacao = controle.Operacao,
                        Tabela = controle.Tabela,
                        Texto = controle.Operacao == EnumOperacaoSql.Delete ? controle.Codigo.ToString() : linha
                    };

                    exportacao.Add(remessa);
                }
            }

            return exportacao;
        }
    }
}
