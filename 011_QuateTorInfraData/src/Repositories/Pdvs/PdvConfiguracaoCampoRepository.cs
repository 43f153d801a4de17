/*
 * Lists the configurable field definitions in pdv_configuracao_campos, each with a key, a
 * description and a field type. One select is mapped row by row into a list, and each call opens
 * and disposes its own context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Entities;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Infra.Data.Contexts;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Entities.Configuracoes;

namespace QuateTor.Infra.Data.Repositories.Pdvs
{
    public class PdvConfiguracaoCampoRepository : IPdvConfiguracaoCampoRepository
    {
        FbAdoPDVContext _db;

        public string StrSelect
        {
            get
            {
                var strSelect = "select "+
                    "pc.pdv_configuracao_campos_id, "+
                    "pc.descricao, "+
                    "pc.tipo_campo "+
                    "from "+
                    "pdv_configuracao_campos pc ";

                return strSelect;
            }
        }

        public IEnumerable<PdvConfiguracaoCampo> ObterTodos()
        {
            using (_db = new FbAdoPDVContext())
            {
                // The list is filled completely before the context is disposed, so callers never
                // get a live reader.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
            }
        }


        private IEnumerable<PdvConfiguracaoCampo> TransfomarEmLista(FbDataReader dr)
        {
            EnumPdvConfiguracaoTipoCampo tipoCampo;

            var lst = new List<PdvConfiguracaoCampo>();

            while (dr.Read())
            {
                var pdvConfiguracaoCampo = new PdvConfiguracaoCampo();
                pdvConfiguracaoCampo.PdvConfiguracaoCampoId = int.Parse(dr["pdv_configuracao_campos_id"].ToString());
                pdvConfiguracaoCampo.Descricao = dr["descricao"].ToString();
                // When TryParse cannot read tipo_campo, tipoCampo is set to its default, zero, on
                // that row. Because it is reset on every row, no value carries over from an
                // earlier row.
                Enum.TryParse(dr["tipo_campo"].ToString(), out tipoCampo);
                pdvConfiguracaoCampo.TipoCampo = tipoCampo;

                lst.Add(pdvConfiguracaoCampo);
            }

            return lst;
        }
    }
}
