/*
 * Connects to a VERSAO.FDB database kept next to the PDV database, using the PDV configuration for
 * the server, credentials and port. The connection opens in the constructor and stays shared by
 * the execution methods until Dispose. Commands and scripts rewrap their failures as a base
 * Exception with only the message, while the reader method rethrows the original exception.
 */
using QuateTor.Domain.Enums;
using QuateTor.Domain.ValueObjects.Geral;
using System;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using FirebirdSql.Data.Isql;
using System.IO;

namespace QuateTor.Infra.Data.Contexts
{
    public class FbAdoVersaoContext : IDisposable
    {
        private readonly FbConnection minhaConexao;
        private readonly FbConnectionStringBuilder cs = new FbConnectionStringBuilder();

        public FbAdoVersaoContext()
        {
            // Deliberately reads the PDV entry: only the database file name changes below.
            var bd = BancoDados.ObterPorTipoBd(EnumTipoBD.PDV);
 
            cs.DataSource = bd.Remoto ? bd.DataSource : "localhost";
            // Keeps the directory of the PDV database and swaps the file name. For example,
            // C:\Dados\PDV.FDB becomes C:\Dados\VERSAO.FDB. A bare file name with no directory
            // yields just VERSAO.FDB.
            cs.Database = Path.Combine(Path.GetDirectoryName(bd.DataBase),"VERSAO.FDB");
            cs.UserID = bd.UserID;
            cs.Password = bd.Password;
            cs.Charset = "NONE";
            // Pooling is off, so Dispose really closes the physical connection.
            cs.Pooling = false;
            // Porta 0 in the PDV configuration falls back to 3050.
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

                // Only the message text survives, so callers cannot catch FbException here.
                throw new Exception(nex.Message);
            }
        }

        /// <summary>
        /// FbScript.Parse splits the text into statements, and FbBatchExecution runs them in order
        /// with true for autoCommit.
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

                // The reader method rethrows the original exception object, so its type stays
                // visible to callers.
                throw nex;
            }
        }

        public void Dispose()
        {
            if (minhaConexao.State == ConnectionState.Open)
            {
                minhaConexao.Close();
            }

            GC.SuppressFinalize(this);
        }
    }
}
