/*
 * Writes card movement headers and their installment items to fnc_cartao_mov and
 * fnc_cartao_mov_itens, and can cancel or delete headers by a composite origin key. Each operation
 * builds its SQL text with string.Format, passes text values through EscaparAspas, and runs the
 * statement in a new FbAdoContabilContext. Incluir first takes the next header id from
 * ObterNovoId, inserts the header, then hands the same object to IncluirItens, which writes that
 * id on each item row. Carncelar and Excluir build the key as
 * origem|empresaId|notaFiscalId|origemId and match only headers whose stored origem equals that
 * text exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalsaLia.Common.ValueObjects;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.ContasPagarReceber.AReceber
{
    public class CartaoMovimentoRepository : ICartaoMovimentoRepository
    {
        /// <summary>
        /// Holds only the context of the latest call; each method replaces it inside a using block
        /// that disposes it on exit.
        /// </summary>
        private FbAdoContabilContext _db;

        /// <summary>
        /// Inserts the header row with a new id, sets CartaoMovimentoId, and then writes the items.
        /// </summary>
        public CartaoMovimento Incluir(CartaoMovimento cartaoMovimento)
        {
            // The id is the next number within this company and card. It is assigned before the
            // insert because the header row and every item row both embed it.
            cartaoMovimento.CartaoMovimentoId = ObterNovoId(cartaoMovimento.EmpresaId, cartaoMovimento.Cartao.CartaoId);

            // Placeholder {11} is the id: it is the last argument but comes first in the values
            // list. Dates are written as day.month.four-digit year, and the three amounts pass
            // through Texto.TrocaVirgulaPorPonto before they are placed in the text.
            string strInsertMovimento = string.Format("insert into fnc_cartao_mov (id, id_empresa, id_cartao, tipo, data, qtde_parcelas, valor_total, valor_credito, valor_taxa, origem, id_cliente, status ) " +
                                                 "values ({11}, {0}, {1}, {2}, '{3}', {4}, {5}, {6}, {7}, '{8}', {9}, {10}); ",
                                                 cartaoMovimento.EmpresaId,
                                                 cartaoMovimento.Cartao.CartaoId,
                                                 (int)cartaoMovimento.Tipo,
                                                 cartaoMovimento.Data.ToString("dd.MM.yyyy"),
                                                 cartaoMovimento.QuantidadeParcelas,
                                                 Texto.TrocaVirgulaPorPonto(cartaoMovimento.ValorTotal),
                                                 Texto.TrocaVirgulaPorPonto(cartaoMovimento.ValorCredito),
                                                 Texto.TrocaVirgulaPorPonto(cartaoMovimento.ValorTaxa),
                                                 EscaparAspas(cartaoMovimento.Origem),
                                                 cartaoMovimento.ClienteId,
                                                 (int)cartaoMovimento.Status,
                                                 cartaoMovimento.CartaoMovimentoId
                                                  );

            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strInsertMovimento);
            }

            // A null Itens collection inserts the header alone; an empty one runs the item loop
            // zero times.
            if (cartaoMovimento.Itens != null)
            {
                IncluirItens(cartaoMovimento);
            }

            return cartaoMovimento;

        }

        /// <summary>
        /// Runs one insert per item, each in its own context. Company and card come from the item
        /// itself but the header id comes from the parent, so this must run after Incluir has set
        /// CartaoMovimentoId. Returns the same Itens collection it was given.
        /// </summary>
        private ICollection<CartaoMovimentoItem> IncluirItens(CartaoMovimento cartaoMovimento)
        {
            foreach (var item in cartaoMovimento.Itens)
            {
                var strInsertItem = string.Format("insert into fnc_cartao_mov_itens (id_empresa, id_cartao, id_cartao_mov, data, data_credito, valor_parcela, valor_credito, id_cliente, id_mov_bancaria, status ) " +
                                                     "values ({0}, {1}, {2}, '{3}', '{4}', {5}, {6}, '{7}', {8}, {9}); ",
                                                     item.EmpresaId,
                                                     item.CartaoId,
                                                     cartaoMovimento.CartaoMovimentoId,
                                                     item.Data.ToString("dd.MM.yyyy"),
                                                     item.DataCredito.ToString("dd.MM.yyyy"),
                                                     Texto.TrocaVirgulaPorPonto(item.ValorParcela),
                                                     Texto.TrocaVirgulaPorPonto(item.ValorCredito),
                                                     item.ClienteId,
                                                     item.MovimentoBancariaId,
                                                     (int)item.Status
                                                      );

                using (_db = new FbAdoContabilContext())
                {
                    _db.ExecutaComando(strInsertItem);
                }
            }

            return cartaoMovimento.Itens;
        }

        /// <summary>
        /// Sets status to Cancelado on every header whose origem equals the composite key; for
        /// example origem "NF", company 1, invoice 250 and origin 3 give "NF|1|250|3". Item rows
        /// are not touched by this statement.
        /// </summary>
        public void Carncelar(string origem, int empresaId, int notaFiscalId, int origemId)
        {
            var origemCompleta = string.Format("{0}|{1}|{2}|{3}", origem, empresaId, notaFiscalId, origemId);

            string strUpdate = string.Format("update fnc_cartao_mov set status = {0} where origem = '{1}'; ",
                (int)CartaoMovimentoStatus.Cancelado,
                EscaparAspas(origemCompleta)
            );

            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strUpdate);
            }
        }

        /// <summary>
        /// Deletes the header rows that match the same composite key Carncelar builds; the
        /// statement names only fnc_cartao_mov.
        /// </summary>
        public void Excluir(string origem, int empresaId, int notaFiscalId, int origemId)
        {
            var origemCompleta = string.Format("{0}|{1}|{2}|{3}", origem, empresaId, notaFiscalId, origemId);

            string strDelete = string.Format("delete from fnc_cartao_mov where origem = '{0}'; ", EscaparAspas(origemCompleta));

            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strDelete);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal, e.g. d'agua
        /// becomes d''agua. Null stays null, which string.Format renders as nothing, so the SQL
        /// gets an empty literal.
        /// </summary>
        private static string EscaparAspas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Reads the highest id for this company and card and adds one, and coalesce makes the
        /// first movement get 1. With ids 3 and 7 present the result is 8; each other company or
        /// card counts on its own.
        /// </summary>
        private int ObterNovoId(int empresaId, int cartaoId)
        {
            string strSelect = string.Format("select coalesce(max(id),0) + 1 as id from FNC_CARTAO_MOV where id_empresa = {0} and id_cartao = {1}",
                                             empresaId,
                                             cartaoId
                                             );

            using (_db = new FbAdoContabilContext())
            {
                var dr = _db.ExecutaComandoComRetorno(strSelect);

                if (dr.Read())
                {
                    return int.Parse(dr["id"].ToString());
                }

                // Returned only when the query yields no row.
                return -1;
            }
        }

        /// <summary>
        /// Disposes the context from the last call, if there was one; that call's using block has
        /// already disposed it once.
        /// </summary>
        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
    }
}
