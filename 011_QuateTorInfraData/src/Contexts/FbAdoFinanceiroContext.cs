/*
 * Holds a Firebird connection to the database configured for the Financeiro type. The connection
 * is opened in the constructor and shared by every execution method until Dispose closes it.
 * Single statements, parsed scripts and reader-returning queries all go through that same
 * connection. Errors are rethrown as the original exception objects, so FbException stays
 * catchable by callers.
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
    public class FbAdoFinanceiroContext : IDisposable
    {
        private readonly FbConnection minhaConexao;
        private readonly FbConnectionStringBuilder cs = new FbConnectionStringBuilder();
        public FbAdoFinanceiroContext()
        {
            var bd = BancoDados.ObterPorTipoBd(EnumTipoBD.Financeiro);

            // A configuration that is not remote always connects to localhost.
            cs.DataSource = bd.Remoto ? bd.DataSource : "localhost";
            cs.Database = bd.DataBase;
            cs.UserID = bd.UserID;
            cs.Password = bd.Password;
            // Charset NONE leaves text bytes untranslated between client and server.
            cs.Charset = "NONE";
            // Pooling is off, so each instance opens and later fully closes its own physical
            // connection.
            cs.Pooling = false;
            // Porta 0 falls back to Firebird's default port 3050.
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

                throw nex;
            }
        }

        /// <summary>
        /// The script text may hold several statements. Parse separates them, and the batch runs
        /// them in order with true passed for autoCommit.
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
            catch (Exception nex)
            {

                throw nex;
            }
        }

        /// <summary>
        /// Leaves the reader open on the shared connection. The caller reads it and closes it
        /// before the context is disposed.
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
            // Close is called only while the connection is open.
            if (minhaConexao.State == ConnectionState.Open)
            {
                minhaConexao.Close();
            }

            GC.SuppressFinalize(this);
        }
    }
}
