/*
 * Turns change-control entries for price tables into fixed-width text records for the financial
 * integrator file, one record per control entry per PDV. Only controls whose Tabela is TabelaPreco
 * are used. Each control is matched to a price table by comparing the table id, as a string, with
 * the control's Codigo. Insert and update records carry the laid-out table data, while delete
 * records carry only the Codigo. ImportarTabelaPreco reads these records back at the same offsets.
 */
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Entities.TabelasPreco;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Financeiro;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.TabelasPrecos
{
    public class ExportacaoTabelaPreco
    {
        private readonly ITabelaPrecoFinanceiroService _tabelaPrecoFinanceiroService;
        /// <summary>
        /// Company id written into every exported record, in the three-character field.
        /// </summary>
        private int _empresaId;

        public ExportacaoTabelaPreco(ITabelaPrecoFinanceiroService tabelaPrecoFinanceiroService, int empresaId)
        {
            _tabelaPrecoFinanceiroService = tabelaPrecoFinanceiroService;
            _empresaId = empresaId;
        }

        public IEnumerable<ExportacaoPdvRemessa> ObterTabelaPrecoParaExportacao(IEnumerable<TabelaPreco> tabelasPrecos, IEnumerable<ControleIntegracaoPdv> controles, IEnumerable<PdvFinanceiro> pdvsFinanceiro)
        {
            var tabelaPreco = new TabelaPreco();
            var controlesDoTipoTabelaPreco = controles.Where(x => x.Tabela == EnumTabela.TabelaPreco);
            var exportacoesTabelaPreco = new List<ExportacaoPdvRemessa>();
            string texto = "";
            foreach (var controle in controlesDoTipoTabelaPreco)
            {
                // A non-delete control needs a table with a matching id here, because its fields
                // are read below; a delete control uses only its Codigo.
                tabelaPreco = tabelasPrecos.FirstOrDefault(x => x.TabelaPrecoId.ToString() == controle.Codigo);

                foreach (var pdv in pdvsFinanceiro)
                {
                    if (controle.Operacao != EnumOperacaoSql.Delete)
                    {
                        // Widths 5, 50, 3 and 1 give a 59-character line. For example, table 7
                        // named Varejo, for company 12 and active, becomes "7" plus four spaces,
                        // "Varejo" plus 44 spaces, "12 " and "1".
                        texto = tabelaPreco.TabelaPrecoId.ToString().PadRight(5) +
                                tabelaPreco.Descricao.PadRight(50) +
                                _empresaId.ToString().PadRight(3) +
                                (tabelaPreco.Ativo == true ? 1 : 0).ToString().PadRight(1);
                    }

                    var exportacao = new ExportacaoPdvRemessa
                    {
                        NomeArquivo = "INTEGRADOR_FINANCEIRO",
                        NumeroPdv = pdv.PdvFinanceiroId,
                        Operacao = controle.Operacao,
                        Tabela = controle.Tabela,
                        Texto = controle.Operacao == EnumOperacaoSql.Delete ? controle.Codigo.ToString() : texto
                    };
                    exportacoesTabelaPreco.Add(exportacao);
                }
            }
            return exportacoesTabelaPreco;
        }

    }
}
