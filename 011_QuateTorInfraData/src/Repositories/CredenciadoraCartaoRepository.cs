/*
 * Reads card acquirers from the credenciadora_cartao table with plain Firebird SQL and maps each
 * row to a CredenciadoraCartao. It only reads, and each query opens its own FbAdoPDVContext for
 * that one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Infra.Data.Contexts;
using FirebirdSql.Data.FirebirdClient;

namespace QuateTor.Infra.Data.Repositories
{
    public class CredenciadoraCartaoRepository : ICredenciadoraCartaoRepository
    {
        private FbAdoPDVContext _db;

        public string StrSelect
        {
            get
            {
                return "select cc.credenciadora_cartao_id, cc.razao_social, cc.cnpj, cc.referencia from credenciadora_cartao cc ";
            }
        }

        /// <summary>
        /// The ID is a string compared as a quoted literal. Single quotes are doubled, and a null
        /// ID becomes an empty literal ''. Returns null when no row matches.
        /// </summary>
        public CredenciadoraCartao ObterPorId(string credenciadoraCartaoId)
        {
            string strWhere = string.Format(@" where cc.credenciadora_cartao_id = '{0}'",
                credenciadoraCartaoId == null ? null : credenciadoraCartaoId.Replace("'", "''"));

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
            }
        }

        public IEnumerable<CredenciadoraCartao> ObterTodos()
        {
            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
            }
        }

        /// <summary>
        /// Builds one object per row with every column copied as text. The list is fully built
        /// before returning, so the caller's context can close right after.
        /// </summary>
        private IEnumerable<CredenciadoraCartao> TransfomarEmLista(FbDataReader dr)
        {
            List<CredenciadoraCartao> credenciadoraCartoes = new List<CredenciadoraCartao>();

            while (dr.Read())
            {
                CredenciadoraCartao credenciadoraCartao = new CredenciadoraCartao();

                credenciadoraCartao.CredenciadoraCartaoId = dr["credenciadora_cartao_id"].ToString();
                credenciadoraCartao.RazaoSocial = dr["razao_social"].ToString();
                credenciadoraCartao.Cnpj = dr["cnpj"].ToString();
                credenciadoraCartao.Referencia = dr["referencia"].ToString();

                credenciadoraCartoes.Add(credenciadoraCartao);
            }

            return credenciadoraCartoes;
        }
    }
}
