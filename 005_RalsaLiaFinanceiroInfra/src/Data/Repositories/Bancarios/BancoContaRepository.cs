/*
 * Reads bank accounts from banco_contas, joined to their bank and agency, and maps each row to a
 * BancoConta with its Agencia filled in. Each query opens its own FbAdoContabilContext. The reader
 * is copied into a list before the context is disposed.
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
    public class BancoContaRepository : IBancoContaRepository
    {
        private FbAdoContabilContext _db;

        private string _strSelect 
        {
            get 
            {
                // The inner joins leave out any account whose bank has no row, or whose agency has
                // no row for that same bank. The agency is matched on code and bank id together,
                // the same pair BancoAgenciaRepository uses to find one agency.
                return "select bc.id_empresa, coalesce(bc.id, '') as id_conta, bc.digito_conta, coalesce(bc.tipo, 0) as tipo, b.id as id_banco, b.descricao, coalesce(ba.codigo, '') as codigo_agencia, ba.digito_agencia, ba.nome from banco_contas bc inner join banco b on(b.id = bc.id_banco) inner join banco_agencias ba on(ba.codigo = bc.id_agencia and ba.id_banco = bc.id_banco) " ;
            }
        }

        /// <summary>
        /// An account is keyed by its id together with its company, so the same account id under
        /// another company is not returned. Returns null when nothing matches.
        /// </summary>
        public BancoConta ObterPorId(string bancoContaId, int empresaId)
        {
            using (_db = new FbAdoContabilContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where bc.id = '{0}' and bc.id_empresa = {1} ", EscaparAspas(bancoContaId), empresaId))).FirstOrDefault();
        }

        public IEnumerable<BancoConta> ObterTodos()
        {
            using (_db = new FbAdoContabilContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
        }

        private IEnumerable<BancoConta> TransfomarEmLista(FbDataReader dr)
        {
            var lista = new List<BancoConta>();

            while (dr.Read()) {
                var bancoConta = new BancoConta();

                bancoConta.EmpresaId = int.Parse(dr["id_empresa"].ToString()); ;
                bancoConta.Agencia.BancoId = int.Parse(dr["id_banco"].ToString());
                // coalesce in the select turns a NULL id into an empty string, and Trim removes
                // surrounding spaces, so the account id is never null here. The agency digit is
                // not coalesced, so a NULL there also reads as an empty string through ToString.
                bancoConta.BancoContaId = dr["id_conta"].ToString().Trim();
                bancoConta.Digito = dr["digito_conta"].ToString();
                bancoConta.Agencia.BancoAgenciaId = dr["codigo_agencia"].ToString().Trim();
                bancoConta.Agencia.Digito = dr["digito_agencia"].ToString();
                bancoConta.Agencia.Nome = dr["nome"].ToString();

                lista.Add(bancoConta);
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
