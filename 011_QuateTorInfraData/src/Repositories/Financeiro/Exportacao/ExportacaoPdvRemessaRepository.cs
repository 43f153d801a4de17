/*
 * Stores export records per PDV in exportacao_pdv_rem and reads them back. IncluirMuitos inserts
 * rows without a lote. IncluiLotePorPdv then stamps a lote on a PDV's rows, and only after that
 * can ObterTodosPorLoteEPdv and ExcluirPorLotePdvETabela match them. Each database method opens
 * its own FbAdoArquivosContext and disposes it before returning, so _db carries nothing between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Financeiro.Exportacao;
using QuateTor.Domain.Validation.Geral;
using QuateTor.Infra.Data.Contexts;

namespace QuateTor.Infra.Data.Repositories.Financeiro.Exportacao
{
    public class ExportacaoPdvRemessaRepository : IExportacaoPdvRemessaRepository
    {
        private FbAdoArquivosContext _db;
        
        /// <summary>
        /// Base query shared by both read methods; it ends with the alias e and a space so a where
        /// clause can be appended directly.
        /// </summary>
        public string StrSelect
        {
            get
            {
                return @"select e.numero_pdv, e.tabela, e.operacao, e.texto, e.nome_arquivo, e.lote
                        from exportacao_pdv_rem e ";
            }
        }

        public void IncluirMuitos(IEnumerable<ExportacaoPdvRemessa> Arquivos)
        {
            if (Arquivos.Count() == 0)
                return;
            
            var strSql = new StringBuilder();
            int i = 0;
            foreach (var item in Arquivos)
            {
                i++;
                // Enum columns are stored as the value of GetHashCode, which TransfomarEmLista
                // turns back into enums with Enum.TryParse; lote is left out here and filled later
                // by IncluiLotePorPdv.
                strSql.Append(string.Format("insert into exportacao_pdv_rem (numero_pdv, tabela, operacao, texto, nome_arquivo) values ({0}, {1}, {2}, '{3}', '{4}'); \n", item.NumeroPdv, item.Tabela.GetHashCode(), item.Operacao.GetHashCode(), Escapar(item.Texto), Escapar(item.NomeArquivo)));
                // Every 200 statements the buffer runs as one batch on a fresh context and is
                // reset; for example 450 items run as 200, 200, then 50 after the loop.
                if (i == 200)
                {
                    using (_db = new FbAdoArquivosContext())
                        _db.ExecutaComandoLote(strSql);
                    strSql = new StringBuilder();
                    i = 0;
                }
            }
            // Flushes the remainder; skipped when the count was an exact multiple of 200 and the
            // buffer is empty.
            if (!StringValidacao.StringEstaVazia(strSql.ToString()))
                using (_db = new FbAdoArquivosContext())
                    _db.ExecutaComandoLote(strSql);

        }

        public void IncluiLotePorPdv(string loteUnico, int numeroPdv)
        {
            // Sets the lote on every row of the PDV, including rows already stamped with another
            // lote.
            var strSql = string.Format("update exportacao_pdv_rem set lote = '{0}' where numero_pdv = {1}", Escapar(loteUnico), numeroPdv);
            using (_db = new FbAdoArquivosContext())
                _db.ExecutaComando(strSql);
        }

        public void ExcluirTodos(EnumTabela tabela)
        {
            var strSql = string.Format("delete from exportacao_pdv_rem where tabela = {0}", tabela.GetHashCode());
            using (_db = new FbAdoArquivosContext())
                _db.ExecutaComando(strSql);
        }

        public void ExcluirPorLotePdvETabela(string loteUnico, int numeroPdv, EnumTabela tabela)
        {
            var strSql = string.Format("delete from exportacao_pdv_rem where lote = '{0}' and numero_pdv = {1} and tabela = {2}", Escapar(loteUnico), numeroPdv, tabela.GetHashCode());
            using (_db = new FbAdoArquivosContext())
                _db.ExecutaComando(strSql);
        }

        public IEnumerable<ExportacaoPdvRemessa> ObterTodos()
        {
            using (_db = new FbAdoArquivosContext())
            return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
        }

        public IEnumerable<ExportacaoPdvRemessa> ObterTodosPorLoteEPdv(string loteUnico, int numeroPdv)
        {
            var sqlWhere = string.Format(" where e.lote = '{0}' and e.numero_pdv = {1}", Escapar(loteUnico), numeroPdv);
            using (_db = new FbAdoArquivosContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + sqlWhere));
        }

        public bool VerificarExistenciaTabelaExportacaoPdvRemessa()
        {
            // Getting a row or none both count as success; any exception from opening or querying
            // makes the method return false, whatever its cause.
            var strSql = string.Format("select first 1 numero_pdv from exportacao_pdv_rem");

            try
            {
                using (_db = new FbAdoArquivosContext())
                {
                    _db.ExecutaComandoComRetorno(strSql);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside a SQL string literal, e.g. it's becomes
        /// it''s; null stays null, which string.Format renders as an empty literal ''.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        private IEnumerable<ExportacaoPdvRemessa> TransfomarEmLista(FbDataReader dr)
        {
            var retorno = new List<ExportacaoPdvRemessa>();
            // The reader is drained into a list here so callers get data that outlives the context
            // disposed by the calling using block.
            while (dr.Read())
            {
                EnumTabela tabela;
                EnumOperacaoSql operacao;
                var arquivoRemessa = new ExportacaoPdvRemessa();
                // Enum.TryParse reads the stored number; when it fails the out value keeps the
                // enum's default.
                Enum.TryParse(dr["tabela"].ToString(), out tabela);
                Enum.TryParse(dr["operacao"].ToString(), out operacao);
                arquivoRemessa.NumeroPdv = int.Parse(dr["numero_pdv"].ToString());
                arquivoRemessa.Tabela = tabela;
                arquivoRemessa.Operacao = operacao;
                arquivoRemessa.Texto = dr["texto"].ToString();
                arquivoRemessa.NomeArquivo = dr["nome_arquivo"].ToString();
                retorno.Add(arquivoRemessa);
            }
            return retorno;
        }

    }
}
