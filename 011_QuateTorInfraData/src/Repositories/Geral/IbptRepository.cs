/*
 * Stores and reads tax-rate rows of the ibpt table in the PDV Firebird database. Each method
 * builds its SQL text by hand and runs it through a new FbAdoPDVContext that is disposed when the
 * call ends. Writes escape string values with EscaparAspas and pass dates as dotted day.month.year
 * literals. Reads append a where clause to StrSelect and go through TransfomarEmLista, which
 * copies every row into a list before the context is disposed. ExcluirTodos empties the table
 * first and then resets the GEN_IBPT_ID generator on a second connection.
 */
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.Data.Contexts;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;

namespace QuateTor.Infra.Data.Repositories.Geral
{
    public class IbptRepository : IIbptRepository
    {
        /// <summary>
        /// Every method assigns this a new context and disposes it in its own using block, so the
        /// field carries nothing from one call to the next.
        /// </summary>
        FbAdoPDVContext _db;

        #region SQL

        /// <summary>
        /// The text ends with a space, so a where clause that uses alias ni can be appended
        /// directly.
        /// </summary>
        string StrSelect
        {
            get
            {
                return @"select ni.ibpt_id,
       ni.codigo,
       ni.excecao,
       ni.tipo,
       ni.descricao,
       ni.aliquota_nacional_federal,
       ni.aliquota_importado_federal,
       ni.aliquota_estadual,
       ni.aliquota_municipal,
       ni.data_vigencia_inicio,
       ni.data_vigencia_final,
       ni.chave,
       ni.versao,
       ni.fonte
  from ibpt ni ";
            }
        }

        #endregion

        /// <summary>
        /// Builds one insert statement per entity, each on its own line, and sends the whole script
        /// in a single ExecutaComandoLote call. ibpt_id is left out of the column list. An empty
        /// sequence still sends an empty script.
        /// </summary>
        public void IncluirMuitos(IEnumerable<Ibpt> ncmIbpts)
        {
            StringBuilder script = new StringBuilder();
            foreach (Ibpt ibpt in ncmIbpts)
            {
                // Strings go inside quotes after EscaparAspas. Tipo goes in as its numeric value
                // from GetHashCode, which TransfomarEmLista reads back with Enum.TryParse. The
                // rates go in unquoted after Texto.TrocaVirgulaPorPonto. Dates are written as day,
                // month and four-digit year separated by dots.
                string strInsert = string.Format("insert into ibpt (codigo, excecao, tipo, descricao, aliquota_nacional_federal, aliquota_importado_federal, aliquota_estadual, aliquota_municipal, data_vigencia_inicio, data_vigencia_final, chave, versao, fonte ) values ('{0}', '{1}', {2}, '{3}', {4}, {5}, {6}, {7}, '{8}', '{9}', '{10}', '{11}', '{12}'); "
                    , EscaparAspas(ibpt.Codigo)
                    , EscaparAspas(ibpt.Excecao)
                    , ibpt.Tipo.GetHashCode()
                    , EscaparAspas(ibpt.Descricao)
                    , Texto.TrocaVirgulaPorPonto(ibpt.AliquotaNacionalFederal)
                    , Texto.TrocaVirgulaPorPonto(ibpt.AliquotaImportadoFederal)
                    , Texto.TrocaVirgulaPorPonto(ibpt.AliquotaEstadual)
                    , Texto.TrocaVirgulaPorPonto(ibpt.AliquotaMunicipal)
                    , ibpt.DataVigenciaInicio.ToString("dd.MM.yyyy")
                    , ibpt.DataVigenciaFim.ToString("dd.MM.yyyy")
                    , EscaparAspas(ibpt.Chave)
                    , EscaparAspas(ibpt.Versao)
                    , EscaparAspas(ibpt.Fonte)
                    );
                script.AppendLine(strInsert);
            }
            using (_db = new FbAdoPDVContext())
                _db.ExecutaComandoLote(script);
        }

        /// <summary>
        /// Deletes every row first and resets the generator only afterwards, each step on its own
        /// connection. If the delete throws, the generator is not touched.
        /// </summary>
        public void ExcluirTodos()
        {
            string strDelete = "delete from ibpt";
            using (_db = new FbAdoPDVContext())
                _db.ExecutaComando(strDelete);
            ZerarGenerator();
        }

        /// <summary>
        /// Returns null when no row has that id.
        /// </summary>
        public Ibpt ObterPorId(int IbptId)
        {
            string Where = string.Format(" where ni.ibpt_id = {0}", IbptId);
            using (_db = new FbAdoPDVContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + Where)).FirstOrDefault();
        }
        public IEnumerable<Ibpt> ObterPorCodigo(string codigo)
        {
            string Where = string.Format(" where ni.codigo = '{0}'", EscaparAspas(codigo));
            using (_db = new FbAdoPDVContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + Where));
        }

        /// <summary>
        /// Returns the first row whose code and exception both match, or null when none does. If
        /// several rows match, only the first one read is kept.
        /// </summary>
        public Ibpt ObterPorCodigoEExcecao(string codigo, string excecao)
        {
            string Where = string.Format(" where ni.codigo = '{0}' and ni.excecao = '{1}'", EscaparAspas(codigo), EscaparAspas(excecao));
            using (_db = new FbAdoPDVContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + Where)).FirstOrDefault();
        }

        public IEnumerable<Ibpt> ObterTodos()
        {
            using (_db = new FbAdoPDVContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
        }

        #region Private Functions

        /// <summary>
        /// Reads the reader to the end into a List, so the data is complete before the caller's
        /// using block disposes the context. Numbers and dates are parsed from their string forms
        /// with the current culture, so a NULL in those columns makes the parse throw. A tipo value
        /// that Enum.TryParse rejects leaves Tipo at the enum's default.
        /// </summary>
        IEnumerable<Ibpt> TransfomarEmLista(FbDataReader dr)
        {
            List<Ibpt> ibpt = new List<Ibpt>();
            while (dr.Read())
            {
                EnumTipoIbpt enumTipoIbpt;
                Ibpt objIbpt = new Ibpt();
                objIbpt.IbptId = int.Parse(dr["ibpt_id"].ToString());
                objIbpt.Codigo = dr["codigo"].ToString();
                objIbpt.Excecao = dr["excecao"].ToString();
                Enum.TryParse(dr["tipo"].ToString(), out enumTipoIbpt);
                objIbpt.Tipo = enumTipoIbpt;
                objIbpt.Descricao = dr["descricao"].ToString();
                objIbpt.AliquotaNacionalFederal = decimal.Parse(dr["aliquota_nacional_federal"].ToString());
                objIbpt.AliquotaImportadoFederal = decimal.Parse(dr["aliquota_importado_federal"].ToString());
                objIbpt.AliquotaEstadual = decimal.Parse(dr["aliquota_estadual"].ToString());
                objIbpt.AliquotaMunicipal = decimal.Parse(dr["aliquota_municipal"].ToString());
                objIbpt.DataVigenciaInicio = DateTime.Parse(dr["data_vigencia_inicio"].ToString());
                objIbpt.DataVigenciaFim = DateTime.Parse(dr["data_vigencia_final"].ToString());
                objIbpt.Chave = dr["chave"].ToString();
                objIbpt.Versao = dr["versao"].ToString();
                objIbpt.Fonte = dr["fonte"].ToString();

                ibpt.Add(objIbpt);

            }

            return ibpt;
        }

        /// <summary>
        /// Sets the GEN_IBPT_ID generator back to 0. ExcluirTodos calls this after emptying the
        /// table, so numbering restarts once the table is empty.
        /// </summary>
        void ZerarGenerator()
        {
            string strDelete = "SET GENERATOR GEN_IBPT_ID TO 0";
            using (_db = new FbAdoPDVContext())
                _db.ExecutaComando(strDelete);
        }

        /// <summary>
        /// Doubles each single quote so the value fits inside a quoted SQL literal, e.g. D'Agua
        /// becomes D''Agua. A null stays null, which string.Format writes as an empty string,
        /// giving ''.
        /// </summary>
        static string EscaparAspas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        #endregion
    }
}
