/*
 * Records and lists confirmation records in the PDV database, building the SQL text by hand and
 * opening a new FbAdoPDVContext per call. Incluir writes the expiry date, the current time and the
 * operator id. ObterTodos joins operador so that each row read back carries the operator name.
 */
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Infra.Data.Contexts;
using System;
using System.Collections.Generic;

namespace QuateTor.Infra.Data.Repositories.Geral
{
    public class RegistroConfirmacaoRepository : IRegistroConfirmacaoRepository
    {

        FbAdoPDVContext _db;

        #region SQL

        string StrSelect
        {
            get
            {
                return @"select rc.registro_confirmacao_id,
       rc.data_expiracao,
       rc.data_hora_confirmacao,
       rc.operador_id,
       o.nome
  from registro_confirmacao rc
 inner join operador o on (o.operador_id = rc.operador_id) ";
            }
        }

        #endregion

        /// <summary>
        /// The confirmation time comes from DateTime.Now at the moment of insert, not from the
        /// entity. The expiry keeps only its date part. Operador must be set, or reading OperadorId
        /// throws.
        /// </summary>
        public void Incluir(RegistroConfirmacao registroConfirmacao)
        {
            string strInsert = string.Format(@"insert into registro_confirmacao ( data_expiracao, data_hora_confirmacao, operador_id ) values ('{0}', '{1}', {2}); "
                , registroConfirmacao.DataExpiracao.ToString("dd.MM.yyyy")
                , DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss")
                , registroConfirmacao.Operador.OperadorId
                );
            using (_db = new FbAdoPDVContext())
                _db.ExecutaComando(strInsert);
        }

        /// <summary>
        /// Because of the inner join, a record whose operador_id has no matching row in operador is
        /// not returned.
        /// </summary>
        public IEnumerable<RegistroConfirmacao> ObterTodos()
        {
            using (_db = new FbAdoPDVContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
        }

        #region Private Functions

        /// <summary>
        /// Copies every row into a list before the context is disposed. It fills the Operador
        /// object of each new entity, so that object must already exist after construction. A NULL
        /// id or date makes the parse throw.
        /// </summary>
        IEnumerable<RegistroConfirmacao> TransfomarEmLista(FbDataReader dr)
        {
            List<RegistroConfirmacao> lstRegistroCoonfirmacao = new List<RegistroConfirmacao>();
            while (dr.Read())
            {
                RegistroConfirmacao registroConfirmacao = new RegistroConfirmacao();
                registroConfirmacao.RegistroConfirmacaoId = long.Parse(dr["registro_confirmacao_id"].ToString());
                registroConfirmacao.DataExpiracao = DateTime.Parse(dr["data_expiracao"].ToString());
                registroConfirmacao.DatahoraConfirmacao = DateTime.Parse(dr["data_hora_confirmacao"].ToString());
                registroConfirmacao.Operador.OperadorId = int.Parse(dr["operador_id"].ToString());
                registroConfirmacao.Operador.Nome = dr["nome"].ToString();

                lstRegistroCoonfirmacao.Add(registroConfirmacao);
            }

            return lstRegistroCoonfirmacao;
        }

        #endregion

    }
}
