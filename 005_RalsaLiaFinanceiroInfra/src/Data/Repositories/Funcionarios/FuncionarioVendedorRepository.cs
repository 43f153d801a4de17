/*
 * Reads seller employees from the Firebird database, joining each one to its cash-operator row for
 * the same company to pick up the supervisor flag and password. Each public lookup opens its own
 * context, appends a WHERE clause to the shared select text, and passes the reader to
 * TransfomarEmLista, which builds the whole list before the context is disposed.
 */
using RalsaLia.Financeiro.Domain.Domain.Funcionarios;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Funcionarios;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;
using System.Collections.Generic;
using System.Linq;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.Funcionarios
{
    public class FuncionarioVendedorRepository : IFuncionarioVendedorRepository, System.IDisposable
    {
        /// <summary>
        /// Replaced by each lookup's using block, so after a call it refers to the context that
        /// block has already disposed.
        /// </summary>
        private FbAdoContabilContext _db;

        private string _strSelect
        {
            get
            {
                // The left join keeps sellers that have no cash-operator row; for them coalesce
                // turns supervisor into 0 and senha comes back null.
                return @"select fv.id, fv.codigo, fv.id_empresa, fv.nome, fv.status, coalesce(oc.supervisor, 0) as supervisor, oc.senha 
                        from fnc_func_vend fv
                        left join fnc_operador_caixa oc on (oc.id_funcionario = fv.id and oc.id_empresa = fv.id_empresa) ";
            }
        }

        public FuncionarioVendedor ObterPorId(int empresaId, int funcionarioVendedorId)
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where fv.id_empresa = {0} and fv.id = {1} ", empresaId, funcionarioVendedorId))).FirstOrDefault();
            }
        }

        public FuncionarioVendedor ObterPorCodigo(int codigo)
        {
            using (_db = new FbAdoContabilContext())
            {
                // Filters by codigo alone across all companies; FirstOrDefault returns the first
                // row read, or null when nothing matches.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where fv.codigo = {0} ", codigo))).FirstOrDefault();
            }
        }

        public IEnumerable<FuncionarioVendedor> ObterTodas()
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
            }
        }

        private IEnumerable<FuncionarioVendedor> TransfomarEmLista(FirebirdSql.Data.FirebirdClient.FbDataReader dr)
        {
            List<FuncionarioVendedor> lista = new List<FuncionarioVendedor>();

            while (dr.Read())
            {
                FuncionarioVendedorTipo tipo;
                // A supervisor value of 0, which includes sellers without an operator row, becomes
                // the text "1" and anything else "2" before parsing into FuncionarioVendedorTipo;
                // status 0 makes Ativo true and any other number makes it false; a non-numeric id,
                // codigo or status makes int.Parse throw.
                FuncionarioVendedor item = new FuncionarioVendedor
                {
                    FuncionarioVendedorId = int.Parse(dr["id"].ToString()),
                    EmpresaId = int.Parse(dr["id_empresa"].ToString()),
                    Codigo = int.Parse(dr["codigo"].ToString()),
                    Nome = dr["nome"].ToString(),
                    Senha = dr["senha"].ToString(),
                    Tipo = System.Enum.TryParse(((dr["supervisor"].ToString().Equals("0")) ? "1" : "2"), out tipo) ? tipo : tipo,
                    Ativo = int.Parse(dr["status"].ToString()).Equals(0)
                };

                lista.Add(item);
            }

            return lista;
        }

        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
    }
}
