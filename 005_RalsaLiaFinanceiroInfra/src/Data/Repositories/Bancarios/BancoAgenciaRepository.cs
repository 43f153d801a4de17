/*
 * Inserts and reads bank agency rows in banco_agencias, where an agency is found by its code
 * together with its bank id. Each public method opens its own FbAdoContabilContext. String values
 * go through EscaparAspas before being placed between single quotes in the SQL. Reads are copied
 * into a list by TransfomarEmLista before the context is disposed.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using FirebirdSql.Data.FirebirdClient;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Bancarios;
using RalsaLia.Financeiro.Domain.Domain.Bancarios;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.Bancarios
{
    public class BancoAgenciaRepository : IBancoAgenciaRepository
    {
        private FbAdoContabilContext _db;

        private string _strSelect 
        {
            get 
            {
                return "select ba.codigo, ba.id_banco, ba.digito_agencia, ba.nome from banco_agencias ba " ;
            }
        }

        /// <summary>
        /// Returns the same object it received. No value is changed on it or read back from the
        /// database.
        /// </summary>
        public BancoAgencia Incluir(BancoAgencia bancoAgencia)
        {
            var sql = string.Format("insert into banco_agencias (codigo, id_banco, digito_agencia, nome ) values ('{0}', {1}, '{2}', '{3}'); ",
                EscaparAspas(bancoAgencia.BancoAgenciaId), bancoAgencia.BancoId, EscaparAspas(bancoAgencia.Digito), EscaparAspas(bancoAgencia.Nome));

            using (_db = new FbAdoContabilContext())
                _db.ExecutaComando(sql);

            return bancoAgencia;
        }

        /// <summary>
        /// Both the code and the bank id must match, so the same code under another bank is not
        /// returned. Returns null when no row matches.
        /// </summary>
        public BancoAgencia ObterPorId(string codigo, int bancoId)
        {
            using (_db = new FbAdoContabilContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where ba.codigo = '{0}' and ba.id_banco = {1}", EscaparAspas(codigo), bancoId))).FirstOrDefault();
        }

        public IEnumerable<BancoAgencia> ObterTodos()
        {
            using (_db = new FbAdoContabilContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
        }

        private IEnumerable<BancoAgencia> TransfomarEmLista(FbDataReader dr)
        {
            var lista = new List<BancoAgencia>();

            while (dr.Read()) {
                var bancoAgencia = new BancoAgencia();

                    bancoAgencia.BancoAgenciaId = dr["codigo"].ToString();
                    bancoAgencia.BancoId = int.Parse(dr["id_banco"].ToString());
                    // Only the check digit is trimmed here. The code and the name keep any
                    // surrounding spaces the columns return.
                    bancoAgencia.Digito = dr["digito_agencia"].ToString().Trim();
                    bancoAgencia.Nome = dr["nome"].ToString();

                lista.Add(bancoAgencia);
            }

            return lista;
        }

        /// <summary>
        /// Doubles each single quote, so d'agua becomes d''agua and stays one literal inside '...'.
        /// A null passes through unchanged, and string.Format then writes it as an empty string.
        /// </summary>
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
