/*
 * Brings the PDV, SAT and Arquivos Firebird databases up to date using scripts kept in a separate
 * versions database. For each target, the current number is read from its versao_banco_dados
 * table. Scripts for that id_banco with a higher versao are then fetched in ascending order. Each
 * script is run, followed by an update of the stored number. Every step opens and disposes its own
 * context, and each of the four fields holds only the most recent context of its kind.
 */
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Geral.BancoDados;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Infra.Data.Contexts;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;

namespace QuateTor.Infra.Data.Repositories.Geral
{
    public class VersaoBDRepository : IVersaoBDRepository
    {
        FbAdoVersaoContext _dbVersao;
        FbAdoPDVContext _bdPDV;
        FbAdoSATContext _bdSAT;
        FbAdoArquivosContext _bdArquivo;

        #region SQL

        string StrSelect
        {
            get
            {
                return @"select v.id_banco,
       v.versao,
       v.script
  from versoes v ";
            }
        }
        #endregion

        /// <summary>
        /// The stored version is raised right after each script succeeds. A failure therefore stops
        /// the loop with the database at the last version that ran, and a later call resumes from
        /// there. Example: a database at 5 with scripts 6, 7 and 8 that fails in 7 keeps 6 stored
        /// and reports version 7. A failure while reading the version or fetching scripts reports
        /// 0.
        /// </summary>
        public void AtualizarBancoDeDadosPDV()
        {
            // Holds the version being applied, so the wrapped exception can name it.
            int wVersao = 0;
            try
            {
                int wVersaoBD = ObterVersaoPDV();

                foreach (var item in ObterScriptsPDVPorVersao(wVersaoBD))
                {
                    using (_bdPDV = new FbAdoPDVContext())
                    {
                        wVersao = item.Versao;
                        _bdPDV.ExecutaComando(item.Script.ToString());
                        _bdPDV.ExecutaComando("update versao_banco_dados set versao = " + item.Versao);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("(PDV) Dificuldade ao tentar executar script versão: {0}\n\n{1}", wVersao, ex.Message));
            }
        }

        /// <summary>
        /// Follows the PDV flow, except that each script is first tried as a single command and, if
        /// that throws, run again as a batch.
        /// </summary>
        public void AtualizarBancoDeDadosSAT()
        {
            int wVersao = 0;
            try
            {
                int wVersaoBD = ObterVersaoSAT();

                foreach (var item in ObterScriptsSATPorVersao(wVersaoBD))
                {

                    // Copies the script text for the batch retry, because ExecutaComandoLote takes
                    // a StringBuilder.
                    StringBuilder strScript = new StringBuilder();
                    strScript.Append(item.Script.ToString());

                    using (_bdSAT = new FbAdoSATContext())
                    {
                        wVersao = item.Versao;

                        try
                        {
                            _bdSAT.ExecutaComando(item.Script.ToString());
                        }
                        catch (Exception)
                        {
                            // Any exception from the single-command attempt is dropped here. If
                            // the batch also fails, the outer catch reports this version.
                            _bdSAT.ExecutaComandoLote(strScript);
                        }


                        _bdSAT.ExecutaComando("update versao_banco_dados set versao = " + item.Versao);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("(SAT) Dificuldade ao tentar executar script versão: {0}\n\n{1}", wVersao, ex.Message));
            }
        }

        /// <summary>
        /// Follows the PDV flow against the Arquivos database.
        /// </summary>
        public void AtualizarBancoDeDadosArquivos()
        {
            int wVersao = 0;
            try
            {
                int wVersaoBD = ObterVersaoArquivo();

                foreach (var item in ObterScriptsArquivosPorVersao(wVersaoBD))
                {
                    using (_bdArquivo = new FbAdoArquivosContext())
                    {
                        wVersao = item.Versao;
                        _bdArquivo.ExecutaComando(item.Script.ToString());
                        _bdArquivo.ExecutaComando("update versao_banco_dados set versao = " + item.Versao);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("(ARQUIVO) Dificuldade ao tentar executar script versão: {0}\n\n{1}", wVersao, ex.Message));
            }
        }

        /// <summary>
        /// Fetches only PDV scripts numbered above the given version. With version 0, every PDV
        /// script with a positive number is returned.
        /// </summary>
        private IEnumerable<VersaoBD> ObterScriptsPDVPorVersao(int versao)
        {
            string Where = string.Format("where v.id_banco = '{0}' and versao > {1} order by v.versao ", "PDV", versao);
            using (_dbVersao = new FbAdoVersaoContext())
                return TransfomarEmLista(_dbVersao.ExecutaComandoComRetorno(StrSelect + Where));
        }

        private IEnumerable<VersaoBD> ObterScriptsSATPorVersao(int versao)
        {
            string Where = string.Format("where v.id_banco = '{0}' and versao > {1} order by v.versao ", "SAT", versao);
            using (_dbVersao = new FbAdoVersaoContext())
                return TransfomarEmLista(_dbVersao.ExecutaComandoComRetorno(StrSelect + Where));
        }

        private IEnumerable<VersaoBD> ObterScriptsArquivosPorVersao(int versao)
        {
            // As with PDV and SAT, this query orders by version, so Arquivos scripts run in
            // ascending version order.
            string Where = string.Format("where v.id_banco = '{0}' and versao > {1} order by v.versao ", "ARQUIVOS", versao);
            using (_dbVersao = new FbAdoVersaoContext())
                return TransfomarEmLista(_dbVersao.ExecutaComandoComRetorno(StrSelect + Where));
        }

        /// <summary>
        /// Reads the first row of versao_banco_dados. An empty table counts as version 0, so every
        /// script would be applied.
        /// </summary>
        private int ObterVersaoPDV()
        {
            string strSelect = string.Format("select versao from versao_banco_dados");
            using (_bdPDV = new FbAdoPDVContext())
            {
                var dr = _bdPDV.ExecutaComandoComRetorno(strSelect);
                if (dr.Read())
                    return int.Parse(dr["versao"].ToString());
                else
                    return 0;
            }
        }

        private int ObterVersaoSAT()
        {
            string strSelect = string.Format("select versao from versao_banco_dados");
            using (_bdSAT = new FbAdoSATContext())
            {
                var dr = _bdSAT.ExecutaComandoComRetorno(strSelect);
                if (dr.Read())
                    return int.Parse(dr["versao"].ToString());
                else
                    return 0;
            }
        }

        private int ObterVersaoArquivo()
        {
            string strSelect = string.Format("select versao from versao_banco_dados");
            using (_bdArquivo = new FbAdoArquivosContext())
            {
                var dr = _bdArquivo.ExecutaComandoComRetorno(strSelect);
                if (dr.Read())
                    return int.Parse(dr["versao"].ToString());
                else
                    return 0;
            }
        }

        #region Private Function

        /// <summary>
        /// Copies all rows into a list before the versions context is disposed. The script text is
        /// appended to the Script builder that each new VersaoBD already holds.
        /// </summary>
        IEnumerable<VersaoBD> TransfomarEmLista(FbDataReader dr)
        {
            List<VersaoBD> lstVersaoBD = new List<VersaoBD>();
            while (dr.Read())
            {
                VersaoBD versaoBD = new VersaoBD();
                versaoBD.VersaoBDId = dr["id_banco"].ToString();
                versaoBD.Versao = int.Parse(dr["versao"].ToString());
                versaoBD.Script.Append(dr["script"].ToString());

                lstVersaoBD.Add(versaoBD);
            }

            return lstVersaoBD;
        }

        #endregion
    }
}
