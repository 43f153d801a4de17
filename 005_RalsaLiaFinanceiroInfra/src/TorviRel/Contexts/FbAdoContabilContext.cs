/*
 * Opens one Firebird connection per instance, with settings read from BancoDadosFirebirdStatic,
 * and runs SQL text on it. It can run a single statement, a script split into separate statements,
 * or a query that returns a reader. The connection opens in the constructor and stays open until
 * FecharConexao or Dispose, so any returned reader must be fully read before the context is
 * disposed.
 */
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using RalsaLia.Common.ValueObjects;
using System;
using System.Data;
using System.Text;

namespace RalsaLia.Financeiro.Infra.TorviRel.Contexts
{

    public class FbAdoContabilContext : IDisposable
    {
        #region Atributos

        private readonly FbConnection minhaConexao;

        private BancoDadosFirebird bd;

        private readonly FbConnectionStringBuilder cs = new FbConnectionStringBuilder();

        #endregion

        #region Construtores

        public FbAdoContabilContext()
        {
            bd = BancoDadosFirebirdStatic.ObterBancoDadosFirebird();

            // When the database is not marked remote, the host is forced to localhost whatever
            // DataSource holds.
            cs.DataSource = (bd.Remoto) ? bd.DataSource : "localhost";
            cs.Database = bd.DataBase;
            cs.UserID = bd.UserID;
            cs.Password = bd.Password;
            cs.Charset = "NONE";
            // With pooling off, closing the connection ends the physical connection instead of
            // returning it to a pool.
            cs.Pooling = false;
            // A port of 0 counts as unset and falls back to 3050, Firebird's default port.
            cs.Port = bd.Porta == 0 ? 3050 : bd.Porta;
            minhaConexao = new FbConnection(cs.ConnectionString);
            // Opening here means the constructor itself throws if the server or database cannot be
            // reached.
            minhaConexao.Open();
        }
        #endregion

        #region Metodos Publicos

        public void ExecutaComando(string strQuery)
        {
            try
            {
                new FbCommand { CommandText = strQuery, CommandType = CommandType.Text, Connection = minhaConexao }.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception with the same message; the provider's
                // exception type and original stack trace are not kept.
                throw new Exception(ex.Message);
            }
        }

        public void ExecutaComandoLote(StringBuilder sb)
        {

            try
            {
                // Parse splits the text into separate statements, and Execute(true) runs them in
                // order with autocommit enabled.
                FbScript script = new FbScript(sb.ToString());
                script.Parse();
                FbBatchExecution fbe = new FbBatchExecution(minhaConexao);
                fbe.AppendSqlStatements(script);
                fbe.Execute(true);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public FbDataReader ExecutaComandoComRetorno(string strQuery)
        {
            try
            {
                FbCommand comando = new FbCommand()
                {
                    CommandText = strQuery,
                    CommandType = CommandType.Text,
                    Connection = minhaConexao
                };
                // The reader depends on the open shared connection, so it stops working once
                // FecharConexao or Dispose closes it.
                return comando.ExecuteReader();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public FbConnection ObterConexao()
        {
            // Hands out the shared connection, so closing it from outside also closes it for this
            // context.
            return minhaConexao;
        }

        public void FecharConexao()
        {
            minhaConexao.Close();
        }

        #region IDisposable
        public void Dispose()
        {
            // The state check lets Dispose run after FecharConexao, or more than once, without
            // closing again.
            if (minhaConexao.State == ConnectionState.Open)
                minhaConexao.Close();

            GC.SuppressFinalize(this);
        }
        #endregion

        #endregion
    }
}
