/*
 * Row model for an error grid, holding table, code, description and error text.
 */
namespace QuateTor.UI.Comum.Classes
{
    using QuateTor.Domain.Enums;
    using System.Collections.Generic;

    public class GridErro
    {
        public string Tabela { get; set; }
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public string Erros { get; set; }

        /// <summary>
        /// Lazily copies each entry and overwrites Tabela with the name of the given enum value.
        /// Nothing runs until the result is enumerated, so a null input throws only at that point.
        /// </summary>
        public static IEnumerable<GridErro> ObterListaGridErroPorLista(IEnumerable<GridErro> gridErros, EnumTabela tabela)
        {
            foreach (var gridErro in gridErros)
            {
                yield return new GridErro
                    {
                        Tabela = tabela.ToString(),
                        Codigo = gridErro.Codigo.ToString(),
                        Descricao = gridErro.Descricao,
                        Erros = gridErro.Erros,
                    };
            }
        }
    }
}
