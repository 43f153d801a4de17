/*
 * Loads payment methods from the forma_pagamento table in Firebird. ObterPorId and ObterTodos
 * append a filter to StrSelect and pass the reader to TransfomarEmLista. That method builds every
 * entity while the FbAdoPDVContext is still open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Infra.Data.Contexts;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Enums;

namespace QuateTor.Infra.Data.Repositories.Pdvs
{
    public class FormaPagamentoRepository : IFormaPagamentoRepository
    {
        private FbAdoPDVContext _db;

        public string StrSelect
        {
            get { return "select fr.forma_pagamento_id, fr.descricao, fr.visualizar, fr.tipo_alteracao_valor from forma_pagamento fr"; }
        }

        public FormaPagamento ObterPorId(int formaRecebimentoId)
        {
            string condicao = string.Format(" where fr.forma_pagamento_id = {0}", formaRecebimentoId);
            using (_db = new FbAdoPDVContext())
            {
                // FirstOrDefault returns null when no row has that id.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + condicao)).FirstOrDefault();
            }
        }

        public IEnumerable<FormaPagamento> ObterTodos(bool soOsVisuais = false)
        {
            // With soOsVisuais true, only rows with visualizar = 1 are returned; the default false
            // appends nothing and returns all rows.
            string visivel = " where fr.visualizar = 1";
            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + (soOsVisuais ? visivel : "")));
            }
        }

        private IEnumerable<FormaPagamento> TransfomarEmLista(FbDataReader dr)
        {
            List<FormaPagamento> lista = new List<FormaPagamento>();

            while (dr.Read())
            {
                EnumFormaPagamentoTipoAlteracaoValor tipoAlteracao;

                FormaPagamento formaRecebimento = new FormaPagamento();
                formaRecebimento.FormaPagamentoId = int.Parse(dr["forma_pagamento_id"].ToString());
                formaRecebimento.Descricao = dr["descricao"].ToString();
                // Any value other than the text "0" counts as visible, so a null column, which
                // reads as an empty string, becomes true.
                formaRecebimento.Visualizar = dr["visualizar"].ToString().Equals("0") ? false : true;
                // A value that does not parse leaves tipoAlteracao at the enum's default value.
                Enum.TryParse<EnumFormaPagamentoTipoAlteracaoValor>(dr["tipo_alteracao_valor"].ToString(), out tipoAlteracao);
                formaRecebimento.TipoAlteracaoValor = tipoAlteracao;

                lista.Add(formaRecebimento);
            }
            return lista;
        }
    }
}
