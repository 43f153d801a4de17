/*
 * Reads and writes a point of sale's cash-flow movements in Firebird, using SQL text built with
 * string.Format. Each query appends a where or order by clause to StrSelect and passes the reader
 * to TransfomarEmLista, inside the using block of a fresh FbAdoPDVContext. The three Existe
 * methods judge the register's state from the row with the highest fluxo_caixa_id, taken as the
 * last item of the id-ordered list. Rows whose closing id is 0 are the ones not yet claimed by a
 * closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Infra.Data.Contexts;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Entities.FluxosCaixa;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Enums;
using QuateTor.Domain.ValueObjects.Geral;

namespace QuateTor.Infra.Data.Repositories.Pdvs
{
    public class FluxoCaixaRepository : IFluxoCaixaRepository
    {
        private FbAdoPDVContext _db;

        /// <summary>
        /// The inner join keeps only rows with a matching pdv; the left join keeps rows with no
        /// payment method, whose null id TransfomarEmLista maps to 0.
        /// </summary>
        public string StrSelect
        {
            get 
            {
                return "select fc.fluxo_caixa_id, fc.data, fc.hora, fc.tipo_fluxo_caixa, fc.valor, fc.valor_conferido, fc.observacao, fc.fluxo_caixa_fechamento_id, fc.operador_id, pdv.pdv_id, pdv.descricao as pdv_descricao, fr.forma_pagamento_id, fr.descricao as pagamento_descricao from fluxo_caixa fc inner join pdv on (pdv.pdv_id = fc.pdv_id) left join forma_pagamento fr on (fr.forma_pagamento_id = fc.forma_pagamento_id)";
            }
        }

        public FluxoCaixa Incluir(FluxoCaixa fluxoCaixa)
        {
            // A fresh generator value is set on the entity before the SQL is built, so the
            // returned object carries the stored id.
            fluxoCaixa.FluxoCaixaId = ObterFluxoCaixaId();
            var sql = "insert into fluxo_caixa (fluxo_caixa_id, pdv_id, operador_id, forma_pagamento_id, data, hora, tipo_fluxo_caixa, valor, valor_conferido, observacao, fluxo_caixa_fechamento_id ) values ({0}, {1}, {2}, '{3}', '{4}', '{5}', {6}, {7}, {8}, '{9}', {10}); ";
            // The enum is stored as the number GetHashCode returns for it, and TransfomarEmLista
            // reads it back with Enum.TryParse. A null Observacao becomes empty and single quotes
            // are doubled so the text stays inside its literal. A FluxoCaixaFechamentoId of 0
            // leaves the row for the next closing to claim.
            sql = string.Format(sql, fluxoCaixa.FluxoCaixaId, fluxoCaixa.Pdv.PdvId, fluxoCaixa.Operador.OperadorId, fluxoCaixa.FormaPagamento.FormaPagamentoId, fluxoCaixa.DataHora.Date.ToString("dd.MM.yyyy"), fluxoCaixa.DataHora.ToString("HH:mm:ss"), fluxoCaixa.TipoFluxoCaixa.GetHashCode(), Texto.TrocaVirgulaPorPonto(fluxoCaixa.Valor), Texto.TrocaVirgulaPorPonto(fluxoCaixa.ValorConferido), (fluxoCaixa.Observacao ?? string.Empty).Replace("'", "''"), fluxoCaixa.FluxoCaixaFechamento.FluxoCaixaFechamentoId);
            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(sql);
            }

            return fluxoCaixa;
        }

        public IEnumerable<FluxoCaixa> ObterPorData(DateTime data)
        {
            string condicao = string.Format(" where fc.data = '{0}'", data.Date.ToString("dd.MM.yyyy"));
            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + condicao));
            }
        }



        public FluxoCaixa ObterPorId(long fluxoCaixaId)
        {
            string condicao = string.Format(" where fc.fluxo_caixa_id = {0}", fluxoCaixaId);
            using (_db = new FbAdoPDVContext())
            {
                // FirstOrDefault gives null when no row has that id.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + condicao)).FirstOrDefault();
            }
        }

        public IEnumerable<FluxoCaixa> ObterPorFechamentoId(long fechamentoId)
        {
            string condicao = string.Format(" where fc.fluxo_caixa_fechamento_id = {0}", fechamentoId);
            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + condicao));
            }
        }

        public IEnumerable<FluxoCaixa> ObterPorPeriodo(DateTime dataInicial, DateTime dataFinal)
        {
            // Both bounds compare by date only and are inclusive, so equal dates select a single
            // day.
            string condicao = string.Format(" where fc.data >= '{0}' and fc.data <= '{1}'", dataInicial.Date.ToString("dd.MM.yyyy"), dataFinal.Date.ToString("dd.MM.yyyy"));
            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + condicao));
            }
        }

        public IEnumerable<FluxoCaixa> ObterPorTipoFluxoCaixa(EnumTipoFluxoCaixa tipoFluxoCaixa)
        {
            string condicao = string.Format(" where fc.tipo_fluxo_caixa = {0}", tipoFluxoCaixa.GetHashCode());
            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + condicao));
            }
        }

        public IEnumerable<FluxoCaixa> ObterTodos()
        {
            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect)); 
            }
        }

        public bool ExisteMovimentoPendente()
        {
            // The whole table is read in id order and only the last entity is kept, so the newest
            // movement decides. If it is not AberturaLiberadaSupervisor and is dated before today,
            // the result is true. If it is dated today, or is AberturaLiberadaSupervisor, the
            // result is false. An empty table also gives false.
            string filtro = string.Format(" order by fc.fluxo_caixa_id");
            using (_db = new FbAdoPDVContext())
            {
                var fluxo = TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + filtro)).LastOrDefault();
                if (fluxo == null) return false;

                if (fluxo.TipoFluxoCaixa != EnumTipoFluxoCaixa.AberturaLiberadaSupervisor)
                {
                    if (fluxo.DataHora.Date < DateTime.Now.Date)
                        return true;
                }
            }
            return false;
        }

        public IEnumerable<FluxoCaixa> ObterFluxoCaixaNaoUtilizadoNoFechamento()
        {
            // Selects movements not yet given to a closing, leaving out AberturaLiberadaSupervisor
            // rows.
            string filtro = string.Format(" where fc.tipo_fluxo_caixa <> {0} and fc.fluxo_caixa_fechamento_id = 0", EnumTipoFluxoCaixa.AberturaLiberadaSupervisor.GetHashCode());
            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + filtro));
            }
        }

        public bool ExisteCaixaAberto()
        {
            // True only when the newest movement is dated today and is not
            // AberturaLiberadaSupervisor; an empty table gives false.
            string filtro = string.Format(" order by fc.fluxo_caixa_id");
            using (_db = new FbAdoPDVContext())
            {
                var fluxo = TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + filtro)).LastOrDefault();
                if (fluxo == null) return false;

                if (fluxo.TipoFluxoCaixa == EnumTipoFluxoCaixa.AberturaLiberadaSupervisor) return false;

                if (fluxo.TipoFluxoCaixa != EnumTipoFluxoCaixa.AberturaLiberadaSupervisor)
                {
                    if (fluxo.DataHora.Date == DateTime.Now.Date)
                        return true;
                }
            }
            return false;
        }

        public bool ExisteCaixaAbertoDiaAnterior()
        {
            // Only rows dated before today are read, so today's movements are ignored. The result
            // is true when the newest of those earlier rows is not AberturaLiberadaSupervisor.
            string filtro = string.Format(" where fc.data < '{0}' order by fc.fluxo_caixa_id", DateTime.Now.Date.ToString("dd.MM.yyyy"));
            using (_db = new FbAdoPDVContext())
            {
                var fluxo = TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + filtro)).LastOrDefault();
                if (fluxo == null) return false;

                if (fluxo.TipoFluxoCaixa == EnumTipoFluxoCaixa.AberturaLiberadaSupervisor) return false;

                if (fluxo.TipoFluxoCaixa != EnumTipoFluxoCaixa.AberturaLiberadaSupervisor)
                 return true;
            }
            return false;
        }


        private IEnumerable<FluxoCaixa> TransfomarEmLista(FbDataReader dr)
        {
            // Every row is read into the list before returning, so the data is complete before the
            // caller's using block disposes the context.
            List<FluxoCaixa> lista = new List<FluxoCaixa>();

            while (dr.Read())
            {
                EnumTipoFluxoCaixa tipoFluxo;
                FluxoCaixa fluxoCaixa = new FluxoCaixa();
                fluxoCaixa.FluxoCaixaId = long.Parse(dr["fluxo_caixa_id"].ToString());
                // Data and hora come back as separate columns; the date is reformatted as
                // yyyy-MM-dd and joined with the time, an order that reads the same in any
                // culture.
                fluxoCaixa.DataHora = DateTime.Parse(DateTime.Parse(dr["data"].ToString()).ToString("yyyy-MM-dd") + " " + dr["hora"].ToString());
                // If the stored value does not parse, TryParse leaves tipoFluxo at the enum's
                // default value.
                Enum.TryParse<EnumTipoFluxoCaixa>(dr["tipo_fluxo_caixa"].ToString(), out tipoFluxo);
                fluxoCaixa.TipoFluxoCaixa = tipoFluxo;
                fluxoCaixa.Valor = decimal.Parse(dr["valor"].ToString());
                fluxoCaixa.ValorConferido = decimal.Parse(dr["valor_conferido"].ToString());
                fluxoCaixa.Observacao = dr["observacao"].ToString();
                fluxoCaixa.Operador.OperadorId = int.Parse(dr["operador_id"].ToString());
                fluxoCaixa.FluxoCaixaFechamento.FluxoCaixaFechamentoId = long.Parse(dr["fluxo_caixa_fechamento_id"].ToString());
                fluxoCaixa.Pdv.PdvId = int.Parse(dr["pdv_id"].ToString());
                fluxoCaixa.Pdv.Descricao = dr["pdv_descricao"].ToString();
                // A row without a payment method (null from the left join) gets id 0, and its
                // description reads as an empty string.
                fluxoCaixa.FormaPagamento.FormaPagamentoId = int.Parse(dr["forma_pagamento_id"] == DBNull.Value ? "0" : dr["forma_pagamento_id"].ToString());
                fluxoCaixa.FormaPagamento.Descricao = dr["pagamento_descricao"].ToString();
                

                lista.Add(fluxoCaixa);
            }
            return lista;
        }

        private long ObterFluxoCaixaId()
        {
            // Each call advances GEN_FLUXO_CAIXA_ID by one, as in the closing repository; -1 comes
            // back only when no row is read.
            var sql = "SELECT GEN_ID(GEN_FLUXO_CAIXA_ID, 1) as ID FROM RDB$DATABASE";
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
