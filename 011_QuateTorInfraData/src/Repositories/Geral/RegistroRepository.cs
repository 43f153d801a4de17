/*
 * Keeps the application's registration row in the PDV database. The registration number is
 * encrypted with Cripitrografia on every write and decrypted on read. Each method opens its own
 * FbAdoPDVContext.
 */
using System.Linq;
using QuateTor.Infra.Data.Contexts;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Infra.Criptografia;

namespace QuateTor.Infra.Data.Repositories.Geral
{
    public class RegistroRepository : IRegistroRepository
    {
        FbAdoPDVContext _db;

        #region SQL

        string StrSelect
        {
            get
            {
                return @"select r.aplicacao_id,
       r.registro,
       r.demonstracao
  from registro r ";
            }
        }

        #endregion

        /// <summary>
        /// Returns the same instance it was given, unchanged. The registro column stores the
        /// encrypted text, and Demonstracao goes in unquoted.
        /// </summary>
        public Registro Incluir(Registro registro)
        {
            string strInsert = string.Format(@"insert into registro ( aplicacao_id, registro, demonstracao ) values ({0}, '{1}', {2}); "
                , registro.AplicacaoId
                , Cripitrografia.Criptografar(registro.NumeroRegistro)
                , registro.Demonstracao
                );

            using (_db = new FbAdoPDVContext())
                _db.ExecutaComando(strInsert);

            return registro;
        }

        /// <summary>
        /// The update has no where clause, so it applies to all rows of registro and leaves
        /// aplicacao_id as it was.
        /// </summary>
        public void Alterar(Registro registro)
        {
            string strUpdate = string.Format(@"update registro set registro = '{0}', demonstracao = {1} "
                , Cripitrografia.Criptografar(registro.NumeroRegistro)
                , registro.Demonstracao
                );

            using (_db = new FbAdoPDVContext())
                _db.ExecutaComando(strUpdate);
        }

        public void Excluir(int aplicacaoId)
        {
            string strDelete = string.Format("delete from registro where aplicacao_id = {0}", aplicacaoId);

            using (_db = new FbAdoPDVContext())
                _db.ExecutaComando(strDelete);
        }

        public Registro ObterRegitro()
        {
            using (_db = new FbAdoPDVContext())
                return TransfomarEmObjeto(_db.ExecutaComandoComRetorno(StrSelect));
        }

        #region Private Functions

        /// <summary>
        /// Reads only the first row and stops. An empty table yields a new Registro with default
        /// values instead of null. A NULL in aplicacao_id or demonstracao makes int.Parse throw.
        /// </summary>
        Registro TransfomarEmObjeto(FbDataReader dr)
        {
            Registro registro = new Registro();
            while (dr.Read())
            {
                registro.AplicacaoId = int.Parse(dr["aplicacao_id"].ToString());
                registro.NumeroRegistro =  Cripitrografia.Descriptografar(dr["registro"].ToString());
                registro.Demonstracao = int.Parse(dr["demonstracao"].ToString());

                break;
            }

            return registro;
        }

        #endregion

    }
}
