/*
 * Keeps one Firebird connection open to the database configured for the SAT type, from
 * construction until Dispose. The execution methods share that connection. ObterConnectionOpen
 * returns it and FecharConnectionOpen closes it early, after which the execution methods have no
 * open connection to use. Errors from those methods are rewrapped as a base Exception that keeps
 * only the message text.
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
    public class FbAdoSATContext : IDisposable
    {
        private readonly FbConnection minhaConexao;
        private readonly FbConnectionStringBuilder cs = new FbConnectionStringBuilder();
        public FbAdoSATContext()
        {
            var bd = BancoDados.ObterPorTipoBd(EnumTipoBD.SAT);

            // When Remoto is false, localhost is used and bd.DataSource is ignored.
            cs.DataSource = bd.Remoto ? bd.DataSource : "localhost";
            cs.Database = bd.DataBase;
            cs.UserID = bd.UserID;
            cs.Password = bd.Password;
            cs.Charset = "NONE";
            // With pooling disabled, Close ends the physical connection.
            cs.Pooling = false;
            // A Porta of 0 falls back to Firebird's default port 3050.
            cs.Port = (bd.Porta != 0) ? bd.Porta : 3050; ;
            minhaConexao = new FbConnection(cs.ConnectionString);
            minhaConexao.Open();
        }

        /// <summary>
        /// Hands back the same connection the execution methods use. Callers share it with this
        /// instance rather than owning it.
        /// </summary>
        public FbConnection ObterConnectionOpen()
        {
            return minhaConexao;
        }

        /// <summary>
        /// Closes the shared connection but leaves the instance alive. Nothing here reopens the
        /// connection, and Dispose still works afterwards because it checks the state first.
        /// </summary>
        public void FecharConnectionOpen()
        {
            minhaConexao.Close();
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

                // Callers can only inspect the Message of the new Exception. FbException details
                // are not carried.
                throw new Exception(nex.Message);
            }
        }

        /// <summary>
        /// Parses a multi-statement script and runs each statement in order on the shared
        /// connection, passing true for autoCommit.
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

                throw new Exception(nex.Message);
            }
        }

        /// <summary>
        /// The reader stays bound to the shared connection, so read it before closing or disposing.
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
            // Checking the state skips Close when FecharConnectionOpen already closed the
            // connection.
            if (minhaConexao.State == ConnectionState.Open)
            {
                minhaConexao.Close();
            }

            GC.SuppressFinalize(this);
        }
    }
}
