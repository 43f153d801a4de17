/*
 * Stores and reads the cash payments of outgoing invoices in the Firebird table nf_saida_pg_vista,
 * building every SQL command as plain text. Incluir formats one entity into an insert, and Excluir
 * deletes by invoice id. ObterPorNotaFiscalSaidaId and ObterTodos run the shared select text and
 * map the rows through TransfomarEmLista. Each method opens its own context in a using block and
 * stores it in _db. Rows are turned into a full List inside that block, so the reader is used up
 * before the context is disposed.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Common.ValueObjects;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaPagamentoAVistaRepository : INotaFiscalSaidaPagamentoAVistaRepository, IDisposable
    {
        /// <summary>
        /// Holds the context most recently created by any method; each call replaces it, so no
        /// connection is kept between calls.
        /// </summary>
        private FbAdoContabilContext _db;
        /// <summary>
        /// Column list shared by both queries. The coalesce calls turn null valor, banco,
        /// vlr_total_cheque and id_plano_contas into 0, so the parses in TransfomarEmLista get a
        /// number for those columns.
        /// </summary>
        private string _strSelect
        {
            get
            {
                return "select pv.id, pv.id_nf, pv.id_empresa, pv.tipo, pv.data, coalesce(pv.valor, 0) as valor, pv.numero_documento, pv.origem, pv.id_historico, pv.sistema, pv.nconta, coalesce(pv.banco,0) as banco, pv.agencia, pv.conta, pv.data_cheque, pv.id_conta, coalesce(pv.vlr_total_cheque, 0) as vlr_total_cheque, coalesce(pv.id_plano_contas, 0) as id_plano_contas from nf_saida_pg_vista pv ";
            }
        }

        /// <summary>
        /// Inserts one row and returns the same instance unchanged, so the caller must already have
        /// set NotaFiscalSaidaPagamentoAVistaId, which is written as column id.
        /// </summary>
        public NotaFiscalSaidaPagamentoAVista Incluir(NotaFiscalSaidaPagamentoAVista notaFiscalSaidaPagamentoAVista)
        {
            var strInsert = string.Format("insert into nf_saida_pg_vista (id, id_nf, id_empresa, tipo, data, valor, numero_documento, origem, id_historico, sistema, nconta, banco, agencia, conta, data_cheque, id_conta, vlr_total_cheque, id_cartao, tipo_cartao, qtde_parcelas_cartao, id_plano_contas, nome ) values ({0}, {1}, {2}, {3}, '{4}', {5}, '{6}', {7}, {8}, {9}, '{10}', {11}, '{12}', '{13}', {14}, {15}, {16}, {17}, {18}, {19}, {20}, '{21}'); ",
                notaFiscalSaidaPagamentoAVista.NotaFiscalSaidaPagamentoAVistaId,
                notaFiscalSaidaPagamentoAVista.NotaFiscalSaidaId,
                notaFiscalSaidaPagamentoAVista.EmpresaId,
                notaFiscalSaidaPagamentoAVista.Tipo.GetHashCode(),
                notaFiscalSaidaPagamentoAVista.Data.ToString("dd.MM.yyyy"),
                notaFiscalSaidaPagamentoAVista.Valor.TrocaVirgulaPorPonto(),
                EscaparTexto(notaFiscalSaidaPagamentoAVista.NumeroDocumento),
                string.IsNullOrEmpty(notaFiscalSaidaPagamentoAVista.Origem) ? "null" : String.Concat("'", EscaparTexto(notaFiscalSaidaPagamentoAVista.Origem), "'"),
                notaFiscalSaidaPagamentoAVista.HistoricoId,
                notaFiscalSaidaPagamentoAVista.Sistema,
                EscaparTexto(notaFiscalSaidaPagamentoAVista.NaturezaConta),
                notaFiscalSaidaPagamentoAVista.ChequeRecebido.Cheque.CodigoBanco == 0 ? "null" : notaFiscalSaidaPagamentoAVista.ChequeRecebido.Cheque.CodigoBanco.ToString(),
                EscaparTexto(notaFiscalSaidaPagamentoAVista.ChequeRecebido.Cheque.Agencia),
                EscaparTexto(notaFiscalSaidaPagamentoAVista.ChequeRecebido.Cheque.Conta),
                notaFiscalSaidaPagamentoAVista.ChequeRecebido.Cheque.DataPredatado == null ? "null" : String.Concat("'", DateTime.Parse(notaFiscalSaidaPagamentoAVista.ChequeRecebido.Cheque.DataPredatado.ToString()).ToString("dd.MM.yyyy"), "'"),
                string.IsNullOrEmpty(notaFiscalSaidaPagamentoAVista.BancoContaId) ? "null" : String.Concat("'", EscaparTexto(notaFiscalSaidaPagamentoAVista.BancoContaId), "'"),
                notaFiscalSaidaPagamentoAVista.ChequeRecebido.Cheque.Valor.TrocaVirgulaPorPonto(),
                notaFiscalSaidaPagamentoAVista.CartaoMovimento.Cartao.CartaoId == 0 ? "null" : notaFiscalSaidaPagamentoAVista.CartaoMovimento.Cartao.CartaoId.ToString(),
                notaFiscalSaidaPagamentoAVista.CartaoMovimento.Tipo.GetHashCode(),
                notaFiscalSaidaPagamentoAVista.CartaoMovimento.QuantidadeParcelas,
                notaFiscalSaidaPagamentoAVista.PlanoContasId,
                EscaparTexto(notaFiscalSaidaPagamentoAVista.Nome)
            );
            // The context is disposed when the block ends, after the single command has run.
            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strInsert);
            }
            return notaFiscalSaidaPagamentoAVista;
        }

        /// <summary>
        /// Removes every payment row of the invoice, not one payment.
        /// </summary>
        public void Excluir(int notaFiscalSaidaId)
        {
            var strDelete = string.Format("delete from nf_saida_pg_vista where id_nf = {0}", notaFiscalSaidaId);
            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strDelete);
            }
        }

        public IEnumerable<NotaFiscalSaidaPagamentoAVista> ObterPorNotaFiscalSaidaId(int notaFiscalSaidaId)
        {
            using (_db = new FbAdoContabilContext())
            {
                // The filter is appended after the trailing space of _strSelect.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where pv.id_nf = {0} ", notaFiscalSaidaId)));
            }
        }

        public IEnumerable<NotaFiscalSaidaPagamentoAVista> ObterTodos()
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
            }
        }

        /// <summary>
        /// Reads until the reader is exhausted and returns an empty list when there are no rows. A
        /// null in id, id_nf, id_empresa, id_historico or sistema gives an empty string, so
        /// int.Parse throws FormatException.
        /// </summary>
        private IEnumerable<NotaFiscalSaidaPagamentoAVista> TransfomarEmLista(FirebirdSql.Data.FirebirdClient.FbDataReader dr)
        {
            var lstNotaFiscalSaidaPagamentoAVista = new List<NotaFiscalSaidaPagamentoAVista>();
            while (dr.Read())
            {
                var notaFiscalSaidaPagamentoAVista = new NotaFiscalSaidaPagamentoAVista();
                notaFiscalSaidaPagamentoAVista.NotaFiscalSaidaPagamentoAVistaId = int.Parse(dr["id"].ToString());
                notaFiscalSaidaPagamentoAVista.NotaFiscalSaidaId = int.Parse(dr["id_nf"].ToString());
                notaFiscalSaidaPagamentoAVista.EmpresaId = int.Parse(dr["id_empresa"].ToString());
                NotaFiscalSaidaPagamentoAVistaTipo tipoEnum;
                // The return value of TryParse is ignored. Text that does not parse leaves
                // tipoEnum at its default value of 0, and a number such as "7" parses even when no
                // member has that value.
                Enum.TryParse(dr["tipo"].ToString(), out tipoEnum);
                notaFiscalSaidaPagamentoAVista.Tipo = tipoEnum;
                // DateTime.Parse and decimal.Parse use the current culture, so the text produced
                // by the provider must match it.
                notaFiscalSaidaPagamentoAVista.Data = DateTime.Parse(dr["data"].ToString());
                notaFiscalSaidaPagamentoAVista.Valor = decimal.Parse(dr["valor"].ToString());
                notaFiscalSaidaPagamentoAVista.NumeroDocumento = (dr["numero_documento"].ToString());
                notaFiscalSaidaPagamentoAVista.Origem = (dr["origem"].ToString());
                notaFiscalSaidaPagamentoAVista.HistoricoId = int.Parse(dr["id_historico"].ToString());
                notaFiscalSaidaPagamentoAVista.Sistema = int.Parse(dr["sistema"].ToString());
                notaFiscalSaidaPagamentoAVista.NaturezaConta = (dr["nconta"].ToString());
                notaFiscalSaidaPagamentoAVista.PlanoContasId = int.Parse(dr["id_plano_contas"].ToString());
                
                // The cheque fields are filled on the ChequeRecebido.Cheque object that the entity
                // already exposes; no new cheque is created here.
                notaFiscalSaidaPagamentoAVista.ChequeRecebido.Cheque.CodigoBanco = int.Parse(dr["banco"].ToString());
                notaFiscalSaidaPagamentoAVista.ChequeRecebido.Cheque.Agencia = dr["agencia"].ToString();
                notaFiscalSaidaPagamentoAVista.ChequeRecebido.Cheque.Conta = dr["conta"].ToString();
                notaFiscalSaidaPagamentoAVista.BancoContaId = dr["id_conta"].ToString();
                notaFiscalSaidaPagamentoAVista.ChequeRecebido.Cheque.CodigoBanco = int.Parse(dr["banco"].ToString());
                notaFiscalSaidaPagamentoAVista.ChequeRecebido.Cheque.Agencia = dr["agencia"].ToString();
                notaFiscalSaidaPagamentoAVista.ChequeRecebido.Cheque.Conta = dr["conta"].ToString();
                // The cheque value is read from the vlr_total_cheque column, which the select
                // coalesces to 0 when it is null.
                notaFiscalSaidaPagamentoAVista.ChequeRecebido.Cheque.Valor = decimal.Parse(dr["vlr_total_cheque"].ToString());
                // When data_cheque is null, DataPredatado keeps whatever value the new entity
                // started with.
                if (dr["data_cheque"] != DBNull.Value)
                {
                    notaFiscalSaidaPagamentoAVista.ChequeRecebido.Cheque.DataPredatado = DateTime.Parse(dr["data_cheque"].ToString());
                }
                lstNotaFiscalSaidaPagamentoAVista.Add(notaFiscalSaidaPagamentoAVista);
            }
            return lstNotaFiscalSaidaPagamentoAVista;
        }

        /// <summary>
        /// Advances the generator GEN_NF_SAIDA_ID by 1 and returns the new value, or -1 if the
        /// query returns no row.
        /// </summary>
        private int ObterNovoId()
        {
            var strSelect = "SELECT GEN_ID(GEN_NF_SAIDA_ID, 1) as ID FROM RDB$DATABASE";
            using (_db = new FbAdoContabilContext())
            {
                var dr = _db.ExecutaComandoComRetorno(strSelect);
                if (dr.Read())
                {
                    return int.Parse(dr["id"].ToString());
                }
                return -1;
            }
        }

        /// <summary>
        /// Doubles every single quote, so a'b becomes a''b inside the quoted SQL literal. Null
        /// passes through, and string.Format renders it as nothing, giving '' in the command.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Disposes only the context last stored in _db. If no method has run yet, _db is null and
        /// nothing happens.
        /// </summary>
        public void Dispose()
        {
            if (_db != null) _db.Dispose();
        }
    }
}
