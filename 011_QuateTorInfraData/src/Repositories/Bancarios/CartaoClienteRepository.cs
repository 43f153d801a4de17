/*
 * Stores and reads customer card settings in cartao_cliente, each tied to a banco_conta row
 * through banco_conta_id. Writes build SQL text from the card and its Conta. Reads join both
 * tables so that TransfomarEmLista can fill the card and its account from a single row. Each
 * method opens and disposes its own FbAdoPDVContext, and new keys come from a Firebird generator
 * through ObterNovoId. The two enums are stored as numbers and parsed back when read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Interfaces.Repositories.Bancarios;
using QuateTor.Infra.Data.Contexts;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Domain.Enums;

namespace QuateTor.Infra.Data.Repositories.Bancarios
{
    public class CartaoClienteRepository : ICartaoClienteRepository
    {
        /// <summary>
        /// Each method's using block reassigns this field, so it keeps no open context between
        /// calls.
        /// </summary>
        private FbAdoPDVContext _db;

        public string StrSelect
        {
            get
            {
                // The inner join drops any card whose account row does not exist. The account's
                // ativo is renamed banco_conta_ativo so it does not clash with the card's own
                // ativo column.
                return "select cc.cartao_cliente_id, cc.banco_conta_id, cc.descricao, cc.tipo_recebimento, cc.tipo_cartao, cc.ativo, cc.quantidade_parcelas, bc.empresa_id, bc.banco_codigo, " +
                       "bc.agencia_codigo, bc.agencia_digito, bc.conta_codigo, bc.conta_digito, bc.ativo as banco_conta_ativo " +
                       "from cartao_cliente cc inner join banco_conta bc on (bc.banco_conta_id = cc.banco_conta_id) ";
            }
        }


        public CartaoCliente Incluir(CartaoCliente cartaoCliente)
        {
            // A nonzero id from the caller is kept, so a card can be inserted under a known key;
            // only an id of 0 draws a new key from the generator.
            if (cartaoCliente.CartaoClienteId == 0)
            {
                cartaoCliente.CartaoClienteId = ObterNovoId();
            }

            // The enums go in as the integers from GetHashCode, which TransfomarEmLista reads back
            // with Enum.TryParse. The account link is taken from Conta.BancoContaId.
            var cmd = string.Format("insert into cartao_cliente (cartao_cliente_id, banco_conta_id, descricao, tipo_recebimento, tipo_cartao, quantidade_parcelas,ativo ) values ({0}, {1}, '{2}', {3}, {4}, {5}, {6}); ",
                                    cartaoCliente.CartaoClienteId, cartaoCliente.Conta.BancoContaId, EscaparTexto(cartaoCliente.Descricao), cartaoCliente.TipoRecebimento.GetHashCode(), cartaoCliente.TipoCartao.GetHashCode(), cartaoCliente.QuantidadeParcelasLiberadas, cartaoCliente.Ativo ? 1 : 0);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(cmd);
            }

            return cartaoCliente;
        }

        public void Alterar(CartaoCliente cartaoCliente)
        {
            // Can move the card to another account, but leaves ativo as stored.
            var cmd = string.Format("update cartao_cliente set banco_conta_id = {0}, descricao = '{1}', tipo_recebimento = {2}, tipo_cartao = {3}, quantidade_parcelas = {4} where cartao_cliente_id = {5}; ",
                                    cartaoCliente.Conta.BancoContaId, EscaparTexto(cartaoCliente.Descricao), cartaoCliente.TipoRecebimento.GetHashCode(), cartaoCliente.TipoCartao.GetHashCode(), cartaoCliente.QuantidadeParcelasLiberadas, cartaoCliente.CartaoClienteId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(cmd);
            }
        }

        public void Desativar(int cartaoClienteId)
        {
            // Soft delete: ObterPorId still finds the row, while ObterPorIdAtivo and the
            // active-only lists skip it.
            var cmd = string.Format("update cartao_cliente set ativo = 0 where cartao_cliente_id = {0}; ", cartaoClienteId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(cmd);
            }
        }

        public void Excluir(int cartaoClienteId)
        {
            var cmd = string.Format("delete from cartao_cliente where cartao_cliente_id = {0} ", cartaoClienteId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(cmd);
            }
        }

        public void ExcluirTodos()
        {
            var cmd = "delete from cartao_cliente";

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(cmd);
            }
        }

        public CartaoCliente ObterPorId(int cartaoClienteId)
        {
            // Unlike ObterPorIdAtivo, this has no ativo test, so inactive cards are returned too.
            // An unknown id gives null.
            string filtro = string.Format(" where cc.cartao_cliente_id = {0}", cartaoClienteId);

            using (_db = new FbAdoPDVContext())
            {

                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + filtro)).FirstOrDefault();
            }
        }


        public CartaoCliente ObterPorIdAtivo(int cartaoClienteId)
        {
            // Only the card's ativo is tested; the account's state does not affect the match.
            var filtro = string.Format(" where cc.ativo = 1 and cc.cartao_cliente_id = {0}", cartaoClienteId);

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + filtro)).FirstOrDefault();
            }
        }

        public IEnumerable<CartaoCliente> ObterTodosPorEmpresa(bool ativo, int empresaId)
        {
            // The company is filtered through the joined account's empresa_id. When ativo is true,
            // only the card's ativo is checked, not the account's.
            string filtro = string.Format(" where bc.empresa_id = {0} {1}", empresaId, (ativo) ? " and cc.ativo = 1" : "");

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + filtro));
            }
        }

        public IEnumerable<CartaoCliente> ObterTodos(bool ativo)
        {
            // This filter tests the card's own ativo, so an inactive card is not returned even
            // when its account is active.
            string filtro = (ativo) ? string.Format(" where cc.ativo = {0}", (ativo) ? 1 : 0) : "";

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + filtro));
            }
        }


        /// <summary>
        /// Builds the whole list while the reader is open, so the caller's using block can dispose
        /// the context afterwards. No rows give an empty list.
        /// </summary>
        private IEnumerable<CartaoCliente> TransfomarEmLista(FbDataReader dr)
        {
            // Declared outside the loop, so each row overwrites the values left by the row before.
            EnumCartaoClienteTipoRecebimento tipoRecebimento;
            EnumCartaoClienteTipoCartao tipoCartao;

            List<CartaoCliente> result = new List<CartaoCliente>();

            while (dr.Read())
            {
                CartaoCliente item = new CartaoCliente();

                item.CartaoClienteId = int.Parse(dr["cartao_cliente_id"].ToString());
                item.Descricao = dr["descricao"].ToString();

                // If a value does not parse, TryParse sets the out variable to the enum's default,
                // zero, instead of throwing.
                Enum.TryParse(dr["tipo_recebimento"].ToString(), out tipoRecebimento);
                Enum.TryParse(dr["tipo_cartao"].ToString(), out tipoCartao);

                item.TipoRecebimento = tipoRecebimento;
                item.TipoCartao = tipoCartao;

                item.QuantidadeParcelasLiberadas = int.Parse(dr["quantidade_parcelas"].ToString());
                // Any card value other than "0" counts as active, including a null column.
                item.Ativo = (dr["ativo"].ToString().Equals("0")) ? false : true;

                // Writes into item.Conta from the joined bc columns, so each card comes back with
                // its account filled.
                item.Conta.BancoContaId = int.Parse(dr["banco_conta_id"].ToString());
                item.Conta.EmpresaId = int.Parse(dr["empresa_id"].ToString());
                item.Conta.BancoCodigo = dr["banco_codigo"].ToString();
                item.Conta.AgenciaCodigo = dr["agencia_codigo"].ToString();
                item.Conta.AgenciaDigito = dr["agencia_digito"].ToString();
                item.Conta.ContaCodigo = dr["conta_codigo"].ToString();
                item.Conta.ContaDigito = dr["conta_digito"].ToString();
                // Read from the renamed column so the account's state is kept apart from the
                // card's.
                item.Conta.Ativo = (dr["banco_conta_ativo"].ToString().Equals("0")) ? false : true;
                
                result.Add(item);
            }

            return result;
        }

        public int ObterNovoId()
        {
            // GEN_ID advances the generator by one on every call, even if the key is never used.
            var cmd = "SELECT GEN_ID(GEN_CARTAO_CLIENTE_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoPDVContext())
            {
                FbDataReader dr = _db.ExecutaComandoComRetorno(cmd);

                if (dr.Read())
                {
                    return int.Parse(dr["id"].ToString());
                }
            }
            // Reached only when the query returns no row.
            return -1;
        }

        private static string EscaparTexto(string valor)
        {
            // Doubles single quotes so the text stays inside its quoted literal; null stays null.
            return (valor == null) ? null : valor.Replace("'", "''");
        }
    }
}
