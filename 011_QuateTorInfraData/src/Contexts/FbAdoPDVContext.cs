/*
 * Holds one Firebird connection for the database that BancoDados returns for the PDV type, opened
 * in the constructor and closed in Dispose. The three execution methods run plain SQL, parsed
 * scripts or reader queries on that connection, and ObterConnection exposes it directly. Failures
 * from the execution methods arrive at the caller as a base Exception holding only the original
 * message.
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
    public class FbAdoPDVContext : IDisposable
    {
        private readonly FbConnection minhaConexao;
        private readonly FbConnectionStringBuilder cs = new FbConnectionStringBuilder();

        public FbAdoPDVContext()
        {
            var bd = BancoDados.ObterPorTipoBd(EnumTipoBD.PDV);

            // A local setup connects to localhost no matter what bd.DataSource contains.
            cs.DataSource = bd.Remoto ? bd.DataSource : "localhost";
            cs.Database = bd.DataBase;
            cs.UserID = bd.UserID;
            cs.Password = bd.Password;
            // Charset NONE passes bytes through without conversion.
            cs.Charset = "NONE";
            cs.Pooling = false;
            // Porta 0 means unset and falls back to 3050.
            cs.Port = (bd.Porta != 0) ? bd.Porta : 3050; ;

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

                // The type and stack of the original failure are not carried along, only its
                // Message.
                throw new Exception(nex.Message);
            }
        }

        /// <summary>
        /// Parse turns the single script string into separate statements, and the batch runs them
        /// in order, passing true for autoCommit.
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
        /// The returned reader is tied to the shared connection. Close it before disposing this
        /// context.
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

        /// <summary>
        /// Exposes the instance's own open connection for callers that need it directly. Dispose
        /// still closes it.
        /// </summary>
        public FbConnection ObterConnection() => minhaConexao;

        public void Dispose()
        {

            // Close runs only if the connection is still open.
            if (minhaConexao.State == ConnectionState.Open)
            {
                minhaConexao.Close();
            }

            GC.SuppressFinalize(this);
        }
    }
}
