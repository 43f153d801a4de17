/*
 * Builds fixed-width text records for price-table items from the change-control entries whose
 * Tabela is TabelaPrecoItem, one record per control entry per PDV. Each control is matched to an
 * item by comparing the item id, as a string, with its Codigo. Non-delete records hold the item's
 * laid-out data, read through its TabelaPreco and Produto, and delete records hold only the
 * Codigo. ImportarTabelaPrecoItem parses the result at the same offsets.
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
    public class ExportacaoTabelaPrecoItem
    {
        private readonly ITabelaPrecoItemFinanceiroService _tabelaPrecoItemFinanceiroService;

        public ExportacaoTabelaPrecoItem(ITabelaPrecoItemFinanceiroService tabelaPrecoItemFinanceiroService)
        {
            _tabelaPrecoItemFinanceiroService = tabelaPrecoItemFinanceiroService;
        }

        public IEnumerable<ExportacaoPdvRemessa> ObterTabelaPrecoItemParaExportacao(IEnumerable<TabelaPrecoItem> tabelasPrecosItem, IEnumerable<ControleIntegracaoPdv> controles, IEnumerable<PdvFinanceiro> pdvsFinanceiro)
        {
            var tabelaPrecoItem = new TabelaPrecoItem();
            var controlesDoTipoTabelaPrecoItem = controles.Where(x => x.Tabela == EnumTabela.TabelaPrecoItem);
            var exportacoesTabelaPrecoItem = new List<ExportacaoPdvRemessa>();

            string texto = "";
            foreach (var controle in controlesDoTipoTabelaPrecoItem)
            {
                tabelaPrecoItem = tabelasPrecosItem.FirstOrDefault(x => x.TabelaPrecoItemId.ToString() == controle.Codigo);
                
                foreach (var pdv in pdvsFinanceiro)
                {
                    if (controle.Operacao != EnumOperacaoSql.Delete)
                    {
                        // Widths 5, 5, 60, 5, 6 and 10 give a 91-character line. For example, item
                        // 3 of table 7, product code ABC in group 2, no packaging and value 12.50
                        // becomes "3" and "7" each padded to 5, ABC padded to 60, "2" padded to 5,
                        // six spaces for the null packaging, and "12.50" padded to 10.
                        texto = tabelaPrecoItem.TabelaPrecoItemId.ToString().PadRight(5) +
                                tabelaPrecoItem.TabelaPreco.TabelaPrecoId.ToString().PadRight(5) +
                                tabelaPrecoItem.Produto.Codigo.PadRight(60) +
                                tabelaPrecoItem.Produto.ProdutoGrupoId.ToString().PadRight(5) +
                                (tabelaPrecoItem.Embalagem == null ? "" : tabelaPrecoItem.Embalagem).PadRight(6) +
                                tabelaPrecoItem.Valor.ToString().PadRight(10);
                    }

                    var exportacao = new ExportacaoPdvRemessa
                    {
                        NomeArquivo = "INTEGRADOR_FINANCEIRO",
                        NumeroPdv = pdv.PdvFinanceiroId,
                        Operacao = controle.Operacao,
                        Tabela = controle.Tabela,
                        Texto = controle.Operacao == EnumOperacaoSql.Delete ? controle.Codigo.ToString() : texto
                    };
                    exportacoesTabelaPrecoItem.Add(exportacao);
                }
            }
            return exportacoesTabelaPrecoItem;
        }
    }
}
