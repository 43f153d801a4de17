/*
 * Holds a single integer database version number.
 */
namespace QuateTor.Domain.Entities.Geral.BancoDados
{
    public class VersaoBancoDados
    {
        public int Versao { get; set; }
    }
}
