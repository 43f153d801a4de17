/*
 * Reads invoice status records from status_gerenciador_nf and turns each row into a
 * StatusGerenciadorNotaFiscal. Both public queries append their filter to the shared select and
 * open a fresh FbAdoContabilContext in a using block. They hand the resulting reader to
 * TransfomarEmLista, which copies the rows into a list before the context is disposed. _db keeps
 * the context of the latest call so Dispose can release it.
 */
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.NotasFiscais
{
    public class StatusGerenciadorNotaFiscalRepository : IStatusGerenciadorNotaFiscalRepository, IDisposable
    {
        private FbAdoContabilContext _db;
        /// <summary>
        /// coalesce turns null id, id_empresa, tipo and status into 0, so TransfomarEmLista can
        /// parse them without a null check; horario_alteracao is not coalesced and is checked for
        /// DBNull instead.
        /// </summary>
        private string _strSelect
        {
            get
            {
                return "select coalesce(nf.id, 0) as id, coalesce(nf.id_empresa, 0) as id_empresa, coalesce(nf.tipo, 0) as tipo, coalesce(nf.status, 0) as status, nf.horario_alteracao from status_gerenciador_nf nf ";
            }
        }
        /// <summary>
        /// Sends tipo as its integer value and returns the first matching row, or null when none
        /// matches.
        /// </summary>
        public StatusGerenciadorNotaFiscal ObterTodosPorEmpresaIdETipo(int empresaId, StatusGerenciadorNotaFiscalTipo tipo)
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where nf.id_empresa = {0} and nf.tipo = {1}", empresaId, (int)tipo))).FirstOrDefault();
            }
        }
        public IEnumerable<StatusGerenciadorNotaFiscal> ObterTodos()
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
            }
        }
        /// <summary>
        /// The list is filled eagerly, so every row is read while the caller's using block still
        /// holds the context open; no rows give an empty list.
        /// </summary>
        private IEnumerable<StatusGerenciadorNotaFiscal> TransfomarEmLista(FirebirdSql.Data.FirebirdClient.FbDataReader dr)
        {
            StatusGerenciadorNotaFiscalStatus status;
            StatusGerenciadorNotaFiscalTipo tipo;

            var statusGerenciadorNotaFiscals = new List<StatusGerenciadorNotaFiscal>();
            while (dr.Read())
            {
                var statusGerenciadorNotaFiscal = new StatusGerenciadorNotaFiscal();
                statusGerenciadorNotaFiscal.StatusGerenciadorNotaFiscalId = int.Parse(dr["id"].ToString());
                statusGerenciadorNotaFiscal.EmpresaId = int.Parse(dr["id_empresa"].ToString());
                // Enum.TryParse also accepts numeric strings; when parsing fails, the out variable
                // holds the enum's default, so status and tipo fall back to value 0.
                Enum.TryParse(dr["status"].ToString(), out status);
                Enum.TryParse(dr["tipo"].ToString(), out tipo);
                statusGerenciadorNotaFiscal.Status = status;
                statusGerenciadorNotaFiscal.Tipo = tipo;
                // When horario_alteracao is null, HorarioAlteracao is left unassigned.
                if (dr["horario_alteracao"] != DBNull.Value)
                {
                    statusGerenciadorNotaFiscal.HorarioAlteracao = DateTime.Parse(dr["horario_alteracao"].ToString());
                }
                statusGerenciadorNotaFiscals.Add(statusGerenciadorNotaFiscal);
            }
            return statusGerenciadorNotaFiscals;
        }
        public void Dispose()
        {
            if (_db != null)
            {
                _db.Dispose();
            }
        }
    }
}
