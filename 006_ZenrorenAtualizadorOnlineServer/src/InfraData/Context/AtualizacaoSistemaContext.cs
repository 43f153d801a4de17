/*
 * Wraps one Firebird connection that opens as soon as the object is built, using the
 * FireBirdConnectionString entry in the application config. It runs plain SQL text in three ways:
 * a single statement with no result, a script parsed into a batch, or a query that returns a live
 * reader. Each method rethrows failures as a plain Exception that carries only the message.
 * Dispose closes the connection, so any reader it returned must be fully consumed before the
 * context is disposed.
 */
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using System;
using System.Text;
using System.Configuration;
using System.Data;

namespace Zenroren.AtualizadorOnline.Server.InfraData.Context
{
    public class AtualizacaoSistemaContext : IDisposable
    {
        private readonly FbConnection minhaConexao;
        private readonly FbConnectionStringBuilder cs = new FbConnectionStringBuilder();

        public AtualizacaoSistemaContext()
        {
            // A missing config entry makes ConnectionStrings return null, and ToString then throws
            // before any connection exists.
            string strConexao = ConfigurationManager.ConnectionStrings["FireBirdConnectionString"].ToString();
            minhaConexao = new FbConnection(strConexao);
            minhaConexao.Open();
        }

        public void ExecutaComando(string strQuery)
        {
            try
            {
                FbCommand cd = new FbCommand()
                {
                    CommandText = strQuery,
                    CommandType = CommandType.Text,
                    Connection = minhaConexao
                };
                cd.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                // Callers receive System.Exception rather than the provider's exception type, and
                // the original stack trace is dropped.
                throw new Exception(err.Message);
            }
        }

        public void ExecutaComandoLote(StringBuilder sb)
        {
            try
            {
                FbScript script = new FbScript(sb.ToString());
                script.Parse();

                // The parsed statements in sb are appended to the batch before it runs.
                FbBatchExecution fb = new FbBatchExecution(minhaConexao);
                fb.AppendSqlStatements(script);
                // true is passed as the auto-commit flag, so the statements are committed by the
                // batch run itself.
                fb.Execute(true);
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// The returned reader stays tied to minhaConexao, so it can only be read while this
        /// context is still undisposed.
        /// </summary>
        public FbDataReader ExecutaComandoComRetorno(string strQuery)
        {
            try
            {
                FbCommand cd = new FbCommand()
                {
                    CommandText = strQuery,
                    Connection = minhaConexao
                };
                return cd.ExecuteReader();
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }


        /// <summary>
        /// Closes only an open connection, so calling it again after the connection is closed does
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            if (minhaConexao.State == ConnectionState.Open)
                minhaConexao.Close();
            GC.SuppressFinalize(this);
        }
    }
}
