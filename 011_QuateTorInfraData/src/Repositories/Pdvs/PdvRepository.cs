/*
 * Reads and writes rows of the pdv table in a Firebird database by building SQL text and running
 * it through FbAdoPDVContext. Each public method opens a new context in a using block, stores it
 * in the shared _db field, and disposes it when its statement ends. Reads append a where clause to
 * StrSelect and turn the returned reader into Pdv objects through TransfomarEmLista. Text values
 * pass through EscaparTexto so they can sit inside quoted SQL literals.
 */
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.Data.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Infra.Data.Repositories.Pdvs
{
    public class PdvRepository : IPdvRepository
    {
        /// <summary>
        /// Each method reassigns this field, so it only holds the context of the call in progress,
        /// and that context is disposed when the call returns.
        /// </summary>
        private FbAdoPDVContext _db;

        /// <summary>
        /// Ends in "from pdv " with a trailing space so a where clause can be appended directly.
        /// The selected columns match the keys read in TransfomarEmLista.
        /// </summary>
        public string StrSelect
        {
            get
            {
                return "select " +
                       "pdv.pdv_id, " +
                       "pdv.descricao, " +
                       "pdv.nome_computador, " +
                       "pdv.ativo " +
                       "from pdv ";
            }
        }
        /// <summary>
        /// Insere uma PDV no caixa
        /// </summary>
        /// <param name="pdv"></param>
        public void Incluir(Pdv pdv)
        {
            // The ativo column is always written as 1, whatever pdv.Ativo holds. A description
            // such as Caixa 'A' is written as 'Caixa ''A''' after EscaparTexto doubles the quotes.
            var strInsert = string.Format("insert into pdv (pdv_id, descricao, nome_computador, ativo ) values ({0}, '{1}', '{2}', {3}); ", pdv.PdvId, EscaparTexto(pdv.Descricao), EscaparTexto(pdv.NomeComputador), 1);
            using (_db = new FbAdoPDVContext()) _db.ExecutaComando(strInsert);
        }
        /// <summary>
        /// Altera uma PDV no caixa
        /// </summary>
        /// <param name="pdv"></param>
        public void Alterar(Pdv pdv)
        {
            // Only the description and computer name change; ativo is left as it is.
            var strUpdate = string.Format("update pdv set descricao = '{0}', nome_computador = '{1}' where pdv_id = {2}", EscaparTexto(pdv.Descricao), EscaparTexto(pdv.NomeComputador), pdv.PdvId);
            using (_db = new FbAdoPDVContext()) _db.ExecutaComando(strUpdate);
        }
        /// <summary>
        /// Deleta uma PDV do caixa
        /// </summary>
        /// <param name="pdvId"></param>
        public void Excluir(int pdvId)
        {
            // Removes the row itself, whereas the reads filter on ativo = 1.
            var strDelete = string.Format("delete from pdv where pdv_id = {0}", pdvId);
            using (_db = new FbAdoPDVContext()) _db.ExecutaComando(strDelete);
        }
        /// <summary>
        /// Obtem uma PDV do caixa baseado no ID
        /// </summary>
        /// <param name="pdvId"></param>
        /// <returns></returns>
        public Pdv ObterPorId(int pdvId)
        {
            // Only active rows match, so an inactive or absent id leads to null from
            // FirstOrDefault.
            var strWhere = string.Format(" where pdv.ativo = 1 and pdv.pdv_id = '{0}'", pdvId);
            // TransfomarEmLista fills a List before returning, so the reader is fully consumed
            // while the context is still open.
            using (_db = new FbAdoPDVContext()) return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
        }
        /// <summary>
        /// Obtem todos  PDVs do caixa
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Pdv> ObterTodos()
        {
            var strWhere = " where pdv.ativo = 1";
            using (_db = new FbAdoPDVContext()) return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere));
        }
        /// <summary>
        /// Valida se a tabela existe
        /// </summary>
        public bool VerificarExistenciaTabelaPdv()
        {
            // "first 1" is Firebird syntax that limits the result to one row, because only whether
            // the query runs matters here.
            var strSelect = string.Format("select first 1 pdv_id from pdv");

            try
            {
                using (_db = new FbAdoPDVContext()) _db.ExecutaComandoComRetorno(strSelect);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads until the reader is exhausted, so an empty result gives an empty list. An ativo of
        /// "1" maps to true and any other text maps to false.
        /// </summary>
        private IEnumerable<Pdv> TransfomarEmLista(FbDataReader dr)
        {
            var retorno = new List<Pdv>();
            while (dr.Read())
            {
                var pdv = new Pdv();
                pdv.PdvId = int.Parse(dr["pdv_id"].ToString());
                pdv.Descricao = dr["descricao"].ToString();
                pdv.NomeComputador = dr["nome_computador"].ToString();
                pdv.Ativo = dr["ativo"].ToString().Equals("1") ? true : false;
                retorno.Add(pdv);
            }
            return retorno;
        }

        /// <summary>
        /// Null stays null, and string.Format renders it as empty text between the quotes.
        /// </summary>
        private static string EscaparTexto(object valor)
        {
            return valor == null ? null : valor.ToString().Replace("'", "''");
        }
    }
}
