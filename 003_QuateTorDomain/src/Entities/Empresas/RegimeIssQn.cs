/*
 * Holds the id and description of a company's ISSQN regime.
 */
namespace QuateTor.Domain.Entities.Empresas
{
    public class RegimeIssQn
    {
        public int RegimeIssQnId { get; set; }
        public string Descricao { get; set; }
    }
}
