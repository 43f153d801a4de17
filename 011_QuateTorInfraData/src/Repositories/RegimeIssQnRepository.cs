/*
 * Serves the ISSQN regime options from a fixed in-memory list of six entries with ids 0 to 5. It
 * never touches a database.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Interfaces.Repositories;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Infra.Data.Repositories
{
    public class RegimeIssQnRepository : IRegimeIssQnRepository
    {
        /// <summary>
        /// Builds a new list on every call, so callers that change the returned items do not affect
        /// later calls.
        /// </summary>
        private List<RegimeIssQn> TipoApuracoes()
        {
            return new List<RegimeIssQn>()
            {
                new RegimeIssQn() { RegimeIssQnId = 0, Descricao = "Nenhum", },
                new RegimeIssQn() { RegimeIssQnId = 1, Descricao = "Microempresa Municipal", },
                new RegimeIssQn() { RegimeIssQnId = 2, Descricao = "Estimativa", },
                new RegimeIssQn() { RegimeIssQnId = 3, Descricao = "Sociedade de Profissionais", },
                new RegimeIssQn() { RegimeIssQnId = 4, Descricao = "Cooperativa", },
                new RegimeIssQn() { RegimeIssQnId = 5, Descricao = "Microempreendedor Individual (MEI)", }
            };
        }

        /// <summary>
        /// Returns null for any id outside 0 to 5.
        /// </summary>
        public RegimeIssQn ObterPorId(int id)
        {
            return TipoApuracoes().FirstOrDefault(x => x.RegimeIssQnId == id);
        }

        public IEnumerable<RegimeIssQn> ObterTodos()
        {
            return TipoApuracoes();
        }
    }
}
