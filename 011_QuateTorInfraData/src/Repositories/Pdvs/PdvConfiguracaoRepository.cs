/*
 * Stores PDV configuration values in pdv_configuracao, where each row holds the value of one
 * configuration field for one company in a string, numeric or date column. Incluir inserts a new
 * row stamped with today's date. Alterar rewrites the three value columns of the rows that match
 * the field key and company key. ObterTodos reads every row back. All writes use parameters, and
 * each call opens and disposes its own context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Entities;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Infra.Data.Contexts;
using QuateTor.Domain.Entities.Impressoras;
using QuateTor.Domain.Interfaces.Repositories.Impressoras;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Entities.Configuracoes;

namespace QuateTor.Infra.Data.Repositories.Pdvs
{
    public class PdvConfiguracaoRepository : IPdvConfiguracaoRepository
    {
        FbAdoPDVContext _db;

        public string StrSelect
        {
            get
            {
                var strSelect = "select "+
                    "pc.pdv_configuracao_id, "+
                    "pc.pdv_configuracao_campos_id, "+
                    "pc.empresa_id, "+
                    "pc.data_cadastro, "+
                    "pc.campo_string, "+
                    "pc.campo_numerico, "+
                    "pc.campo_data, "+
                    "pc.observacao "+
                    "from "+
                    "pdv_configuracao pc ";

                return strSelect;
            }
        }

        public void Incluir(PdvConfiguracao pdvConfiguracao)
        {
            var fbCmd = new FbCommand();
            // The key column is left out of the insert, and data_cadastro is today's date as
            // dd.MM.yyyy, which Firebird reads as day.month.year.
            fbCmd.CommandText = "insert into pdv_configuracao (pdv_configuracao_campos_id, empresa_id, data_cadastro, campo_string, campo_numerico, campo_data, observacao ) values ("+
                "@pdv_configuracao_campos_id, @empresa_id, @data_cadastro, @campo_string, @campo_numerico, @campo_data, @observacao); ";

            fbCmd.Parameters.AddWithValue("@pdv_configuracao_campos_id", pdvConfiguracao.PdvConfiguracaoCampoId);
            fbCmd.Parameters.AddWithValue("@empresa_id", pdvConfiguracao.EmpresaId);
            fbCmd.Parameters.AddWithValue("@data_cadastro", DateTime.Now.Date.ToString("dd.MM.yyyy"));
            fbCmd.Parameters.AddWithValue("@campo_string", pdvConfiguracao.CampoString ?? string.Empty);
            fbCmd.Parameters.AddWithValue("@campo_numerico", pdvConfiguracao.CampoNumerico);
            // A null CampoData is sent as DBNull. Any other value is turned into text, parsed back
            // and formatted as dd.MM.yyyy, so a value with a time of day keeps only its date part.
            fbCmd.Parameters.AddWithValue("@campo_data", pdvConfiguracao.CampoData == null ? (object)DBNull.Value : DateTime.Parse(pdvConfiguracao.CampoData.ToString()).ToString("dd.MM.yyyy"));
            fbCmd.Parameters.AddWithValue("@observacao", pdvConfiguracao.Observacao ?? string.Empty);

            using (_db = new FbAdoPDVContext())
            {
                fbCmd.Connection = _db.ObterConnection();
                fbCmd.ExecuteNonQuery();
            }
        }

        public void Alterar(PdvConfiguracao pdvConfiguracao)
        {
            var fbCmd = new FbCommand();
            // Every row with this field key and company key pair is updated, while observacao and
            // data_cadastro keep their stored values. A pair with no row updates nothing, so
            // Alterar never creates a setting.
            fbCmd.CommandText = "update pdv_configuracao set campo_string = @campo_string, campo_numerico = @campo_numerico, campo_data = @campo_data where pdv_configuracao_campos_id = @pdv_configuracao_campos_id and empresa_id = @empresa_id ";

            fbCmd.Parameters.AddWithValue("@campo_string", pdvConfiguracao.CampoString ?? string.Empty);
            fbCmd.Parameters.AddWithValue("@campo_numerico", pdvConfiguracao.CampoNumerico);
            fbCmd.Parameters.AddWithValue("@campo_data", pdvConfiguracao.CampoData == null ? (object)DBNull.Value : DateTime.Parse(pdvConfiguracao.CampoData.ToString()).ToString("dd.MM.yyyy"));
            fbCmd.Parameters.AddWithValue("@pdv_configuracao_campos_id", pdvConfiguracao.PdvConfiguracaoCampoId);
            fbCmd.Parameters.AddWithValue("@empresa_id", pdvConfiguracao.EmpresaId);

            using (_db = new FbAdoPDVContext())
            {
                fbCmd.Connection = _db.ObterConnection();
                fbCmd.ExecuteNonQuery();
            }
        }

        public IEnumerable<PdvConfiguracao> ObterTodos()
        {
            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
            }
        }


        private IEnumerable<PdvConfiguracao> TransfomarEmLista(FbDataReader dr)
        {
            var lst = new List<PdvConfiguracao>();

            while (dr.Read())
            {
                var pdvConfiguracao = new PdvConfiguracao();
                pdvConfiguracao.PdvConfiguracaoId = int.Parse(dr["pdv_configuracao_id"].ToString());
                pdvConfiguracao.PdvConfiguracaoCampoId = int.Parse(dr["pdv_configuracao_campos_id"].ToString());
                pdvConfiguracao.EmpresaId = int.Parse(dr["empresa_id"].ToString());
                pdvConfiguracao.DataCadastro = DateTime.Parse(dr["data_cadastro"].ToString());
                pdvConfiguracao.CampoString = dr["campo_string"].ToString();
                // A null numeric column reads as an empty string, which decimal.Parse rejects with
                // an exception, so this mapping needs campo_numerico filled, just as the int.Parse
                // calls above need the key columns.
                pdvConfiguracao.CampoNumerico = decimal.Parse(dr["campo_numerico"].ToString());
                // Only campo_data is checked for null; when it is null, CampoData keeps whatever
                // value the new object starts with.
                if (dr["campo_data"] != DBNull.Value)
                    pdvConfiguracao.CampoData = DateTime.Parse(dr["campo_data"].ToString());
                pdvConfiguracao.Observacao = dr["observacao"].ToString();

                lst.Add(pdvConfiguracao);
            }

            return lst;
        }
    }
}
