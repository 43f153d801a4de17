/*
 * Reads the office record from the escritorio table. ObterEscritorio runs the shared select in a
 * new context, maps every row through TransfomarEmLista and returns the first, or null when the
 * table is empty.
 */
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using RalsaLia.Financeiro.Domain.Domain.Escritorios;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Escritorios;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.Escritorios
{
    public class EscritorioRepository : IEscritorioRepository
    {
        private FbAdoContabilContext _db;

        private string _strSelect
        {
            get
            {
                // id_zenroren and id_cliente are coalesced to 0 so the int.Parse calls in
                // TransfomarEmLista succeed when those columns are null.
                return "select es.id, es.nome, coalesce(es.id_zenroren, 0) as id_zenroren, coalesce(es.id_cliente, 0) as id_cliente " +
                       "from escritorio es ";
            }
        }

        public Escritorio ObterEscritorio()
        {
            using (_db = new FbAdoContabilContext())
            {
                // Every row is read, but only the first is kept; the select has no order, so which
                // row comes first is left to the database.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect)).FirstOrDefault();
            }
        }

        private IEnumerable<Escritorio> TransfomarEmLista(FbDataReader dr)
        {
            var escritorios = new List<Escritorio>();

            while (dr.Read())
            {
                var escritorio = new Escritorio();
                escritorio.EscritorioId = int.Parse(dr["id"].ToString());
                escritorio.Nome = dr["nome"].ToString();
                escritorio.ZenrorenId = int.Parse(dr["id_zenroren"].ToString());
                // The id_cliente column is stored in ClienteZenrorenId.
                escritorio.ClienteZenrorenId = int.Parse(dr["id_cliente"].ToString());

                escritorios.Add(escritorio);
            }

            return escritorios;
        }

        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
    }
}
