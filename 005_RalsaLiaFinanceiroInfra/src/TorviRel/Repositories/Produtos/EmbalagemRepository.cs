/*
 * Reads packaging records from fnc_embalagens by id, by unit and factor, or all at once, mapping
 * each row to an Embalagem. Every query opens a fresh FbAdoContabilContext. The reader is turned
 * into a list before that context is disposed.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using FirebirdSql.Data.FirebirdClient;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Produtos;
using RalsaLia.Financeiro.Domain.Domain.Produtos;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;
using RalsaLia.Common.ValueObjects;

namespace RalsaLia.Financeiro.Infra.TorviRel.Repositories.Produtos
{
    public class EmbalagemRepository : IEmbalagemRepository
    {
        private FbAdoContabilContext _db;

        private string _strSelect 
        {
            get 
            {
                // coalesce maps a NULL factor to 0 only in the returned columns. This means
                // decimal.Parse in TransfomarEmLista always receives a number.
                return "select e.id, e.unidade, e.descricao, coalesce(e.fator, 0) as fator from fnc_embalagens e " ;
            }
        }

        public Embalagem ObterPorId(int embalagemId)
        {
            using (_db = new FbAdoContabilContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where e.id = {0}", embalagemId))).FirstOrDefault();
        }

        /// <summary>
        /// The filter compares the raw e.fator column, not the coalesced one. A row whose factor is
        /// NULL reads back as 0 but is not found by passing 0. The first matching row is returned,
        /// or null if none match.
        /// </summary>
        public Embalagem ObterPorUnidadeEFator(string unidadeMedida, decimal fator)
        {
            using (_db = new FbAdoContabilContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where e.unidade = '{0}' and e.fator = {1}", EscaparAspas(unidadeMedida), Texto.TrocaVirgulaPorPonto(fator)))).FirstOrDefault();
        }

        public IEnumerable<Embalagem> ObterTodos()
        {
            using (_db = new FbAdoContabilContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
        }

        private IEnumerable<Embalagem> TransfomarEmLista(FbDataReader dr)
        {
            var lista = new List<Embalagem>();

            while (dr.Read()) {
                var embalagem = new Embalagem();

                    embalagem.EmbalagemId = int.Parse(dr["id"].ToString());
                    embalagem.Descricao = dr["descricao"].ToString();
                    // The unit is trimmed on read, while ObterPorUnidadeEFator sends the caller's
                    // unit to the query unchanged. The factor is parsed from its current-culture
                    // text by decimal.Parse.
                    embalagem.UnidadeMedida = dr["unidade"].ToString().Trim();
                    embalagem.Fator = decimal.Parse(dr["fator"].ToString());

                lista.Add(embalagem);
            }

            return lista;
        }

        private static string EscaparAspas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
    }
}
