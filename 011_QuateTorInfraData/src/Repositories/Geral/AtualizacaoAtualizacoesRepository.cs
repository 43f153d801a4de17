/*
 * Reads update records from a Firebird file named ATUALIZACAO.FDB that lies beside the database
 * configured for the Triavel system, and inserts new records into it. The connection is built once
 * in the constructor and shared by all methods. Each public method opens it, runs one command and
 * closes it in finally, so calls must not overlap. A flag set through DefinirGerarArquivo or
 * DefinirNaoGerarArquivo decides whether reading rows also writes each row's stored file to disk.
 * That flag affects both lookup methods, not only ObterTodos. Errors are rethrown as a plain
 * Exception that carries only the original message.
 */
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace QuateTor.Infra.Data.Repositories.Geral
{
    public class AtualizacaoAtualizacoesRepository : IAtualizacaoAtualizacoesRepository
    {
        /// <summary>
        /// This single connection is reused by every method. Because Pooling is off, Close really
        /// ends the server session.
        /// </summary>
        private readonly FbConnection conn;
        private readonly FbConnectionStringBuilder cs = new FbConnectionStringBuilder();
        private readonly string nomeArquivoXml = "ConexaoBancoDados.xml";
        /// <summary>
        /// Starts as false, so a new instance only reads the text columns until DefinirGerarArquivo
        /// is called.
        /// </summary>
        private bool gerarArquivo;
        private string _caminhoArquivoXml;
        private string _caminhoNomeArquivoXml;

        public AtualizacaoAtualizacoesRepository()
        {
            _caminhoArquivoXml = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            _caminhoNomeArquivoXml = Path.Combine(_caminhoArquivoXml, nomeArquivoXml);

            var repository = new BDRepository();
            // The XML settings must be loaded before ObterPorSistema can find the Triavel entry.
            repository.LerArquivoXml();

            var bd = repository.ObterPorSistema(EnumTipoBD.Triavel);

            // When the configured database is not remote, the host is forced to localhost whatever
            // DataSource holds.
            cs.DataSource = bd.Remoto ? bd.DataSource : "localhost";
            // Only the directory of the configured path is kept. For example, a DataBase of
            // C:\Dados\SISTEMA.FDB gives C:\Dados\ATUALIZACAO.FDB.
            cs.Database = Path.Combine(Path.GetDirectoryName(bd.DataBase), "ATUALIZACAO.FDB");
            cs.UserID = bd.UserID;
            cs.Password = bd.Password;
            cs.Charset = "NONE";
            cs.Pooling = false;

            conn = new FbConnection(cs.ConnectionString);

        }

        private void OpenConnection()
        {
            // Opening a connection that is already open fails, which is why the methods never nest
            // these calls.
            conn.Open();
        }

        private void CloseConnection()
        {

            conn.Close();
        }

        private string StrSelect
        {
            // Column order matters here. arquivo_atualizacao is ordinal 2, and the file export in
            // TransfomarEmLista reads it by that index.
            get { return "select a.nome_atualizacao, a.versao_atualizacao, a.arquivo_atualizacao, a.nome_maquina_download from atualizacoes a "; }
        }

        //INCLUIR ATUALIZACAO
        public void Incluir(AtualizacaoAtualizacoes obj)
        {
            FbCommand cmdInsert = new FbCommand();

            // The file column is not part of this insert, so rows inserted here carry no file
            // content.
            cmdInsert.CommandText = "insert into atualizacoes (nome_atualizacao, versao_atualizacao, nome_maquina_download) values (@nome_atualizacao, @versao_atualizacao, @nome_maquina_download); ";

            cmdInsert.Parameters.AddWithValue("@nome_atualizacao", obj.NomeAtualizacao);
            cmdInsert.Parameters.AddWithValue("@versao_atualizacao", obj.VersaoAtualizacao);
            cmdInsert.Parameters.AddWithValue("@nome_maquina_download", obj.NomeMaquinaDownload);

            try
            {
                OpenConnection();
                cmdInsert.Connection = conn;
                cmdInsert.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Only the message survives the wrap; the original exception type and stack trace
                // are not passed on.
                throw new Exception(ex.Message);
            }
            finally
            {
                CloseConnection();
            }
        }

        //--> OBTER <--//

        //OBTER POR NOME ATUALIZACAO
        public AtualizacaoAtualizacoes ObterPorNomeAtualizacao(string nomeAtualizacao)
        {
            FbCommand cmdSelect = new FbCommand();
            AtualizacaoAtualizacoes retorno = null;
            FbDataReader dr = null;
            var strWhere = " where a.nome_atualizacao = @nome_atualizacao ";
            // A null name becomes an empty string. It therefore matches rows whose name is empty,
            // not rows where the name is NULL.
            cmdSelect.Parameters.AddWithValue("@nome_atualizacao", nomeAtualizacao ?? string.Empty);

            try
            {
                cmdSelect.CommandText = StrSelect + strWhere;

                OpenConnection();
                cmdSelect.Connection = conn;
                dr = cmdSelect.ExecuteReader();
                // Every matching row is read, and with the flag on each one writes a file, yet
                // only the first row is returned. The result is null when nothing matches.
                retorno = TransfomarEmLista(dr).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // The reader is closed before the connection, so the finally block releases both
                // even when the query fails.
                if (dr != null)
                    dr.Close();
                CloseConnection();
            }

            return retorno;
        }

        //OBTER TODAS AS ATUALIZACOES
        public IEnumerable<AtualizacaoAtualizacoes> ObterTodos()
        {
            FbCommand cmdSelect = new FbCommand();
            IEnumerable<AtualizacaoAtualizacoes> retorno = null;
            FbDataReader dr = null;
            

            try
            {
                cmdSelect.CommandText = StrSelect;

                OpenConnection();
                cmdSelect.Connection = conn;
                dr = cmdSelect.ExecuteReader();
                // The list is fully built at this point, so it stays valid after the reader and
                // the connection are closed.
                retorno = TransfomarEmLista(dr);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                if (dr != null)
                    dr.Close();
                CloseConnection();
            }

            return retorno;
        }

        /// <summary>
        /// Deve ser chamado sempre antes de utilizar o metodo ObterTodos
        /// </summary>
        public void DefinirGerarArquivo()
        {
            gerarArquivo = true;
        }

        /// <summary>
        /// Deve ser chamado sempre antes de utilizar o metodo ObterTodos
        /// </summary>
        public void DefinirNaoGerarArquivo()
        {
            gerarArquivo = false;
        }

        //TRANSFORMAR EM LISTA

        private IEnumerable<AtualizacaoAtualizacoes> TransfomarEmLista(FbDataReader dr)
        {
            long startIndex = 0;
            // Files are copied in 100-byte chunks through this one reused buffer.
            int chunkSize = 100;
            byte[] oByte = new byte[chunkSize];
            long bytesReturned;
            FileStream fs;
            BinaryWriter bw;

            List<AtualizacaoAtualizacoes> lstRetorno = new List<AtualizacaoAtualizacoes>();
            while (dr.Read())
            {
                var atualizacao = new AtualizacaoAtualizacoes();

                atualizacao.NomeAtualizacao = dr["nome_atualizacao"].ToString();
                atualizacao.VersaoAtualizacao = dr["versao_atualizacao"].ToString();
                atualizacao.NomeMaquinaDownload = dr["nome_maquina_download"].ToString();

                if (gerarArquivo == false)
                {
                    lstRetorno.Add(atualizacao);
                }
                else
                {
                    // The relative name resolves against the process working directory.
                    // Create truncates an existing file, so no old bytes remain after the
                    // new content.
                    fs = new FileStream(atualizacao.NomeAtualizacao + "-Atualizacao-" + atualizacao.VersaoAtualizacao + ".exe", FileMode.Create, FileAccess.Write);
                    bw = new BinaryWriter(fs);

                    startIndex = 0;
                    // Ordinal 2 is arquivo_atualizacao according to the column order in StrSelect.
                    bytesReturned = dr.GetBytes(2, startIndex, oByte, 0, chunkSize);
                    // A full chunk means more bytes may follow. A 250-byte file reads 100, 100 and
                    // then 50, writing two full buffers and then 50 bytes. A 200-byte file ends
                    // with a read of 0, so nothing more is written.
                    while (bytesReturned == chunkSize)
                    {
                        bw.Write(oByte);
                        bw.Flush();

                        startIndex += chunkSize;
                        bytesReturned = dr.GetBytes(2, startIndex, oByte, 0, chunkSize);
                    }

                    // Only the valid part of the last read is written, because the rest of the
                    // buffer still holds bytes from the previous chunk.
                    bw.Write(oByte, 0, (int)bytesReturned);
                    bw.Flush();

                    bw.Close();
                    fs.Close();

                    // The row is added to the list in both branches; writing the file is only a
                    // side effect.
                    lstRetorno.Add(atualizacao);
                }
            }
            
            return lstRetorno;
        }
    }
}
