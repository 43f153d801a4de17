/*
 * Records a cash-register closing and ties every still-open cash-flow row to it. Incluir takes a
 * new id from a Firebird generator and inserts the closing with the machine's current date and
 * time. It then sets that id on every fluxo_caixa row whose fluxo_caixa_fechamento_id is 0. Each
 * step opens its own FbAdoPDVContext in the shared _db field.
 */
using System;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Infra.Data.Contexts;
using FirebirdSql.Data.FirebirdClient;

namespace QuateTor.Infra.Data.Repositories.Pdvs
{
    public class FluxoCaixaFechamentoRepository : IFluxoCaixaFechamentoRepository
    {
        private FbAdoPDVContext _db;

        public FluxoCaixaFechamento Incluir(FluxoCaixaFechamento fluxoCaixaFechamento)
        {
            // The id is fetched first so one value goes into the row, the linking update and the
            // returned entity.
            fluxoCaixaFechamento.FluxoCaixaFechamentoId = ObterFluxoCaixaFechamentoId();
            var sql = "insert into fluxo_caixa_fechamento (fluxo_caixa_fechamento_id, pdv_id, operador_id, data, hora ) values ({0}, {1}, {2}, '{3}', '{4}'); ";
            sql = string.Format(sql, fluxoCaixaFechamento.FluxoCaixaFechamentoId, fluxoCaixaFechamento.Pdv.PdvId, fluxoCaixaFechamento.Operador.OperadorId, DateTime.Now.Date.ToString("dd.MM.yyyy"), DateTime.Now.ToString("HH:mm:ss"));
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(sql);
            }
            // Runs after the insert so the closing row exists before cash-flow rows point to it.
            UnirFluxosCaixaNoFechamento(fluxoCaixaFechamento.FluxoCaixaFechamentoId);
            return fluxoCaixaFechamento;
        }

        private void UnirFluxosCaixaNoFechamento(long fluxoCaixaFechamentoId)
        {
               var sql = string.Format("update fluxo_caixa set fluxo_caixa_fechamento_id = {0} where fluxo_caixa_fechamento_id = 0 ", fluxoCaixaFechamentoId );
               using (_db = new FbAdoPDVContext())
                {
                    _db.ExecutaComando(sql);
                }
        }


        private long ObterFluxoCaixaFechamentoId()
        {
            // GEN_ID advances the generator by one on each call and RDB$DATABASE has one row, so
            // one fresh value comes back; -1 is returned only when no row is read.
            var sql = "SELECT GEN_ID(GEN_FLUXO_CAIXA_FECHAMENTO_ID, 1) as ID FROM RDB$DATABASE";
            using (_db = new FbAdoPDVContext())
            {
                FbDataReader dr = _db.ExecutaComandoComRetorno(sql);
                if (dr.Read())
                {
                    return int.Parse(dr["id"].ToString());
                }
                return -1;
            }
        }
    }
}
