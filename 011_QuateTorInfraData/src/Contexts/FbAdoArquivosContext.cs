/*
 * Keeps one Firebird connection open for the life of the object, to the database that BancoDados
 * returns for the Arquivo type. The constructor builds the connection string from that
 * configuration and opens the connection. ExecutaComando, ExecutaComandoLote and
 * ExecutaComandoComRetorno all run on that same connection. Dispose closes it, and after that none
 * of these methods can run.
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
    /// <summary>
    /// Each instance holds one open connection to the database configured under the Arquivo type,
    /// from construction until Dispose.
    /// </summary>
    public class FbAdoArquivosContext : IDisposable
    {
        private readonly FbConnection minhaConexao;
        private readonly FbConnectionStringBuilder cs = new FbConnectionStringBuilder();

        public FbAdoArquivosContext()
        {
            var bd = BancoDados.ObterPorTipoBd(EnumTipoBD.Arquivo);

            // A configuration that is not remote always connects to localhost and ignores
            // bd.DataSource.
            cs.DataSource = bd.Remoto ? bd.DataSource : "localhost";
            cs.Database = bd.DataBase;
            cs.UserID = bd.UserID;
            cs.Password = bd.Password;
            // Charset NONE makes the server pass text bytes through without transliteration.
            cs.Charset = "NONE";
            // Pooling is off, so the Close in Dispose ends the physical connection instead of
            // returning it to a pool.
            cs.Pooling = false;
            // A Porta of 0 is treated as unset and falls back to 3050, Firebird's default port.
            // Any other value is used as is; for example, 3051 stays 3051.
            cs.Port = (bd.Porta != 0) ? bd.Porta : 3050;

            minhaConexao = new FbConnection(cs.ConnectionString);
            // If Open fails, the exception leaves the constructor, so no instance exists to
            // dispose.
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

                throw nex;
            }
        }

        /// <summary>
        /// Runs a multi-statement script. FbScript.Parse splits the text into statements, and
        /// FbBatchExecution runs them in order on the shared connection, with true passed as its
        /// autoCommit argument.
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
            catch (FbException ex)
            {
                throw ex;
            }
            catch (Exception nex)
            {

                throw nex;
            }
        }

        /// <summary>
        /// Returns a reader bound to the shared connection. The caller must finish reading before
        /// Dispose closes that connection.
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

                throw nex;
            }
        }

        public void Dispose()
        {
            // Checking the state first lets Dispose run even when the connection is already
            // closed.
            if (minhaConexao.State == ConnectionState.Open)
            {
                minhaConexao.Close();
            }

            GC.SuppressFinalize(this);
        }
    }
}
