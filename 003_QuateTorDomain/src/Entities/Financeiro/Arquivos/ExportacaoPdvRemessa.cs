/*
 * Plain carrier for one export row aimed at a numbered PDV; its five properties map in order to
 * the columns of the layout given on the class.
 */
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Financeiro.Arquivos
{
    /// <summary>
    /// Layout
    /// | NUM_PDV | TABELA | OPERACAO | TEXTO | NOME_ARQUIVO |
    /// </summary>
    public class ExportacaoPdvRemessa
    {
        public int NumeroPdv { get; set; }
        public EnumTabela Tabela { get; set; }
        public EnumOperacaoSql Operacao { get; set; }
        public string Texto { get; set; }
        public string NomeArquivo { get; set; }
    }
}
