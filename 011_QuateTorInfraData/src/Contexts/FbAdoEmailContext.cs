/*
 * Keeps one Firebird connection open to the database configured for the Email type, from the
 * constructor until Dispose. Each execution method runs its SQL on that shared connection. Any
 * failure reaches the caller as a base Exception that carries only the original message text, so
 * the Firebird exception type and its error codes are not visible there.
 */
using QuateTor.Domain.Enums;
using QuateTor.Domain.ValueObjects.Geral;
using System;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using System.Data;

namespace QuateTor.Infra.Data.Contexts
{
    public class FbAdoEmailContext : IDisposable
    {
        private readonly FbConnection minhaConexao;
        private readonly FbConnectionStringBuilder cs = new FbConnectionStringBuilder();
        public FbAdoEmailContext()
        {
            var bd = BancoDados.ObterPorTipoBd(EnumTipoBD.Email);

            // A local configuration always uses localhost, whatever bd.DataSource holds.
            cs.DataSource = bd.Remoto ? bd.DataSource : "localhost";
            cs.Database = bd.DataBase;
            cs.UserID = bd.UserID;
            cs.Password = bd.Password;
            cs.Charset = "NONE";
            // With pooling off, each instance costs one physical connection, and Dispose really
            // ends it.
            cs.Pooling = false;
            // A Porta of 0 means the setting is unset, so the standard Firebird port 3050 is used.
            cs.Port = (bd.Porta != 0) ? bd.Porta : 3050;

            minhaConexao = new FbConnection(cs.ConnectionString);
            minhaConexao.Open();
        }

        public void ExecutaComando(string strQuery)
        {
            try
            {
                new FbCommand
                {
                    CommandText = strQuery,
                    CommandType = CommandType.Text,
                    Connection = minhaConexao
                }.ExecuteNonQuery();
            }
            catch (Exception nex)
            {

                // The caller gets a new Exception with the same Message, so a catch for
                // FbException will not match here.
                throw new Exception(nex.Message);
            }
        }

        /// <summary>
        /// FbScript.Parse splits the built text into separate statements, and FbBatchExecution then
        /// runs them one after another on the shared connection.
        /// </summary>
        public void ExecutaComandoLote(StringBuilder sb)
        {
            try
            {
                FbScript script = new FbScript(sb.ToString());
                script.Parse();
                FbBatchExecution fbbe = new FbBatchExecution(minhaConexao);
                fbbe.AppendSqlStatements(script);
                fbbe.Execute(true);
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }  
        }

        /// <summary>
        /// The returned reader depends on the shared connection staying open. Read it fully before
        /// calling Dispose.
        /// </summary>
        public FbDataReader ExecutaComandoComRetorno(string strQuery)
        {
            try
            {

                FbCommand cmd = new FbCommand();
                cmd.CommandText = strQuery;
                cmd.Connection = minhaConexao;
                return cmd.ExecuteReader();
            }
            catch (Exception nex)
            {

                throw new Exception(nex.Message);
            }
        }

        public void Dispose()
        {
            // Checking the state avoids a Close call when the connection is no longer open.
            if (minhaConexao.State == ConnectionState.Open)
            {
                minhaConexao.Close();
            }

            GC.SuppressFinalize(this);
        }
    }
}
