/*
 * Maps nf_saida rows to NotaFiscalSaida objects and back with parameterized Firebird commands. A
 * header gets its id from the generator before it is inserted, and later calls change its
 * situation or delete it by that id. Every read builds on the one StrSelect column list and goes
 * through Obter, so a new column has to appear in the insert, in StrSelect and in Obter's mapping
 * to be both written and read. A client id of 0 is written as null, and null ids are read back as
 * 0 through coalesce.
 */
using FirebirdSql.Data.FirebirdClient;
using RalsaLia.Common.ValueObjects.Enderecos;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.NotasFiscais.Saidas
{
    /// <summary>
    /// Repository for the outgoing invoice header (nf_saida) that the CF-e and NFC-e rows hang on.
    /// Each call opens its own context.
    /// </summary>
    public class NotaFiscalSaidaRepository : INotaFiscalSaidaRepository, IDisposable
    {
        /// <summary>
        /// Holds the context of the latest call only; the using block of that call disposes it when
        /// the call ends, and it stays null until some method runs.
        /// </summary>
        private FbAdoContabilContext _db;

        /// <summary>
        /// The coalesce calls turn null ids into 0 so Obter can convert them with Convert.ToInt32;
        /// tipo is written by Incluir but not read back here.
        /// </summary>
        private const string StrSelect = "select id, id_empresa, data_emissao, data_lancamento, data_cancelamento, especie, serie, numero, " +
            "coalesce(id_cliente, 0) as id_cliente, uf, situacao, modelo_doc_fiscal, total_produtos, frete, seguro, despesas_acessorias, total_nf, " +
            "sistema, coalesce(id_funcionario, 0) as id_funcionario, observacao, valor_receber, total_desconto, total_bruto, credito_icms_simples, " +
            "coalesce(id_vendedor, 0) as id_vendedor, coalesce(id_pais, 0) as id_pais, desconto_produto, total_produto_bruto, valor_aproximado_total, " +
            "valor_contabil, natureza_operacao, nf_devolucao, cfop, motivo_cancelamento, presencial_comprador from nf_saida ";

        /// <summary>
        /// Takes a new id from GEN_NF_SAIDA_ID and stores the header with it.
        /// </summary>
        public NotaFiscalSaida Incluir(NotaFiscalSaida nf)
        {
            using (_db = new FbAdoContabilContext())
            {
                // gen_id with step 1 advances the generator and returns the new value as an
                // object, hence Convert.ToInt32; setting it on nf before the insert lets the
                // caller get the header back with its id.
                var id = new FbCommand("select gen_id(gen_nf_saida_id, 1) from rdb$database", _db.ObterConexao()).ExecuteScalar();
                nf.NotaFiscalSaidaId = Convert.ToInt32(id);

                var cmd = new FbCommand("insert into nf_saida (id, id_empresa, tipo, data_emissao, data_lancamento, especie, serie, numero, id_cliente, uf, " +
                    "situacao, modelo_doc_fiscal, total_produtos, frete, seguro, despesas_acessorias, total_nf, sistema, id_funcionario, observacao, " +
                    "valor_receber, total_desconto, total_bruto, credito_icms_simples, id_vendedor, id_pais, desconto_produto, total_produto_bruto, " +
                    "valor_aproximado_total, valor_contabil, natureza_operacao, nf_devolucao, cfop, presencial_comprador) values (@id, @id_empresa, @tipo, " +
                    "@data_emissao, @data_lancamento, @especie, @serie, @numero, @id_cliente, @uf, @situacao, @modelo_doc_fiscal, @total_produtos, @frete, " +
                    "@seguro, @despesas_acessorias, @total_nf, @sistema, @id_funcionario, @observacao, @valor_receber, @total_desconto, @total_bruto, " +
                    "@credito_icms_simples, @id_vendedor, @id_pais, @desconto_produto, @total_produto_bruto, @valor_aproximado_total, @valor_contabil, " +
                    "@natureza_operacao, @nf_devolucao, @cfop, @presencial_comprador)", _db.ObterConexao());
                var p = cmd.Parameters;
                p.AddWithValue("@id", nf.NotaFiscalSaidaId);
                p.AddWithValue("@id_empresa", nf.EmpresaId);
                // tipo is fixed to Saida for every header inserted here, and Excluir matches on
                // it, so deleting such a header needs TipoNotaFiscal.Saida.
                p.AddWithValue("@tipo", (int)TipoNotaFiscal.Saida);
                p.AddWithValue("@data_emissao", nf.DataEmisao);
                p.AddWithValue("@data_lancamento", nf.DataLancamento);
                p.AddWithValue("@especie", nf.Especie);
                p.AddWithValue("@serie", nf.Serie);
                p.AddWithValue("@numero", nf.Numero);
                // A client id of 0 means no client and is stored as null, which StrSelect's
                // coalesce turns back into 0; the object cast lets both branches of the
                // conditional share a type.
                p.AddWithValue("@id_cliente", nf.ClienteId == 0 ? (object)DBNull.Value : nf.ClienteId);
                // Only a value defined in EstadoSiglaUF is stored, as the member's name; anything
                // else stores null, which Obter reads as empty text and parses to the enum's
                // default.
                p.AddWithValue("@uf", Enum.IsDefined(typeof(EstadoSiglaUF), nf.UF) ? nf.UF.ToString() : null);
                p.AddWithValue("@situacao", (int)nf.Situacao);
                p.AddWithValue("@modelo_doc_fiscal", nf.ModeloDocumentoFiscal);
                p.AddWithValue("@total_produtos", nf.TotalProdutos);
                p.AddWithValue("@frete", nf.Frete);
                p.AddWithValue("@seguro", nf.Seguro);
                p.AddWithValue("@despesas_acessorias", nf.DespesasAcessoriais);
                p.AddWithValue("@total_nf", nf.TotalNotaFiscal);
                p.AddWithValue("@sistema", nf.Sistema);
                // Employee, seller and country ids are stored as given, 0 included, unlike the
                // client id.
                p.AddWithValue("@id_funcionario", nf.FuncionarioId);
                p.AddWithValue("@observacao", nf.observacao);
                p.AddWithValue("@valor_receber", nf.ValorReceber);
                p.AddWithValue("@total_desconto", nf.TotalDesconto);
                p.AddWithValue("@total_bruto", nf.TotalBruto);
                p.AddWithValue("@credito_icms_simples", nf.CreditoIcmsSimples);
                p.AddWithValue("@id_vendedor", nf.VendedorId);
                p.AddWithValue("@id_pais", nf.PaisId);
                p.AddWithValue("@desconto_produto", nf.DescontoProduto);
                p.AddWithValue("@total_produto_bruto", nf.TotalProdutoBruto);
                p.AddWithValue("@valor_aproximado_total", nf.ValorAproximadoTotal);
                p.AddWithValue("@valor_contabil", nf.ValorContabil);
                p.AddWithValue("@natureza_operacao", nf.NaturezaOperacao);
                // The flag is stored as 1 or 0, and Obter reads only 1 as true.
                p.AddWithValue("@nf_devolucao", nf.NotaFiscalDevolucao ? 1 : 0);
                p.AddWithValue("@cfop", nf.CfopString);
                p.AddWithValue("@presencial_comprador", (int)nf.PresencialComprador);
                cmd.ExecuteNonQuery();
            }

            return nf;
        }

        /// <summary>
        /// Sets situation, date and reason in one statement; the default reason stores an empty
        /// string rather than null. An id with no row updates nothing and raises no error.
        /// </summary>
        public void CancelarNotaFiscalSaida(int notaFiscalSaidaId, DateTime dataCancelamento, string motivoCancelamento = "")
        {
            using (_db = new FbAdoContabilContext())
            {
                var cmd = new FbCommand("update nf_saida set situacao = @situacao, data_cancelamento = @data, motivo_cancelamento = @motivo where id = @id", _db.ObterConexao());
                cmd.Parameters.AddWithValue("@situacao", (int)NotaFiscalSaidaSituacao.Cancelada);
                cmd.Parameters.AddWithValue("@data", dataCancelamento);
                cmd.Parameters.AddWithValue("@motivo", motivoCancelamento);
                cmd.Parameters.AddWithValue("@id", notaFiscalSaidaId);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Changes only situacao, so a cancelled header moved to another situation keeps its
        /// cancellation date and reason.
        /// </summary>
        public void DefinirSituacao(int notaFiscalSaidaId, NotaFiscalSaidaSituacao situacao)
        {
            using (_db = new FbAdoContabilContext())
            {
                var cmd = new FbCommand("update nf_saida set situacao = @situacao where id = @id", _db.ObterConexao());
                cmd.Parameters.AddWithValue("@situacao", (int)situacao);
                cmd.Parameters.AddWithValue("@id", notaFiscalSaidaId);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Deletes only when company, type and id all match; an id under another company or type
        /// leaves the row in place, and zero affected rows is not reported.
        /// </summary>
        public void Excluir(int empresaId, TipoNotaFiscal tipo, int notaFiscalSaidaSaidaId)
        {
            using (_db = new FbAdoContabilContext())
            {
                var cmd = new FbCommand("delete from nf_saida where id_empresa = @id_empresa and tipo = @tipo and id = @id", _db.ObterConexao());
                cmd.Parameters.AddWithValue("@id_empresa", empresaId);
                cmd.Parameters.AddWithValue("@tipo", (int)tipo);
                cmd.Parameters.AddWithValue("@id", notaFiscalSaidaSaidaId);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Null when no row has that id.
        /// </summary>
        public NotaFiscalSaida ObterPorId(int notaFiscalSaidaSaidaId)
        {
            return Obter(StrSelect + "where id = @valor", notaFiscalSaidaSaidaId).FirstOrDefault();
        }

        /// <summary>
        /// Matches especie exactly as stored; no trimming or case folding is done here.
        /// </summary>
        public IEnumerable<NotaFiscalSaida> ObterTodasPorEspecie(string especie)
        {
            return Obter(StrSelect + "where especie = @valor", especie);
        }

        /// <summary>
        /// Passing null makes Obter add no parameter, so the select runs with no where clause and
        /// returns the headers of every company.
        /// </summary>
        public IEnumerable<NotaFiscalSaida> ObterTodas()
        {
            return Obter(StrSelect, null);
        }

        private IEnumerable<NotaFiscalSaida> Obter(string sql, object valor)
        {
            var notas = new List<NotaFiscalSaida>();
            // Rows are copied into a List inside the using block because the reader and connection
            // close when it ends; a lazily yielded sequence would be read after the context was
            // disposed.
            using (_db = new FbAdoContabilContext())
            {
                var cmd = new FbCommand(sql, _db.ObterConexao());
                if (valor != null)
                    cmd.Parameters.AddWithValue("@valor", valor);
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // TryParse leaves uf at the enum's default, instead of throwing, when the
                        // column is null (read as empty text) or holds a name the enum lacks.
                        Enum.TryParse(dr["uf"].ToString(), out EstadoSiglaUF uf);
                        // data_cancelamento is the only column checked for DBNull, so it alone can
                        // come back null. Text columns become empty strings through ToString, ids
                        // are already coalesced, and the other numeric and date columns are
                        // converted directly, so a null in one of them makes Convert throw.
                        notas.Add(new NotaFiscalSaida
                        {
                            NotaFiscalSaidaId = Convert.ToInt32(dr["id"]),
                            EmpresaId = Convert.ToInt32(dr["id_empresa"]),
                            DataEmisao = Convert.ToDateTime(dr["data_emissao"]),
                            DataLancamento = Convert.ToDateTime(dr["data_lancamento"]),
                            DataCancelamento = dr["data_cancelamento"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["data_cancelamento"]),
                            Especie = dr["especie"].ToString(),
                            Serie = dr["serie"].ToString(),
                            Numero = Convert.ToInt32(dr["numero"]),
                            ClienteId = Convert.ToInt32(dr["id_cliente"]),
                            UF = uf,
                            Situacao = (NotaFiscalSaidaSituacao)Convert.ToInt32(dr["situacao"]),
                            ModeloDocumentoFiscal = Convert.ToInt32(dr["modelo_doc_fiscal"]),
                            TotalProdutos = Convert.ToDecimal(dr["total_produtos"]),
                            Frete = Convert.ToDecimal(dr["frete"]),
                            Seguro = Convert.ToDecimal(dr["seguro"]),
                            DespesasAcessoriais = Convert.ToDecimal(dr["despesas_acessorias"]),
                            TotalNotaFiscal = Convert.ToDecimal(dr["total_nf"]),
                            Sistema = Convert.ToInt32(dr["sistema"]),
                            FuncionarioId = Convert.ToInt32(dr["id_funcionario"]),
                            observacao = dr["observacao"].ToString(),
                            ValorReceber = Convert.ToDecimal(dr["valor_receber"]),
                            TotalDesconto = Convert.ToDecimal(dr["total_desconto"]),
                            TotalBruto = Convert.ToDecimal(dr["total_bruto"]),
                            CreditoIcmsSimples = Convert.ToDecimal(dr["credito_icms_simples"]),
                            VendedorId = Convert.ToDecimal(dr["id_vendedor"]),
                            PaisId = Convert.ToInt32(dr["id_pais"]),
                            DescontoProduto = Convert.ToDecimal(dr["desconto_produto"]),
                            TotalProdutoBruto = Convert.ToDecimal(dr["total_produto_bruto"]),
                            ValorAproximadoTotal = Convert.ToDecimal(dr["valor_aproximado_total"]),
                            ValorContabil = Convert.ToDecimal(dr["valor_contabil"]),
                            NaturezaOperacao = dr["natureza_operacao"].ToString(),
                            NotaFiscalDevolucao = Convert.ToInt32(dr["nf_devolucao"]) == 1,
                            CfopString = dr["cfop"].ToString(),
                            MotivoCancelamento = dr["motivo_cancelamento"].ToString(),
                            PresencialComprador = (NotaFiscalSaidaPresencialComprador)Convert.ToInt32(dr["presencial_comprador"])
                        });
                    }
                }
            }

            return notas;
        }

        /// <summary>
        /// Disposes only the context of the last call, which its using block has already disposed;
        /// before any call _db is null and nothing happens.
        /// </summary>
        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
    }
}
