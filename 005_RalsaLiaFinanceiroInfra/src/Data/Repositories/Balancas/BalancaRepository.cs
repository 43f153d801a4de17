/*
 * Reads scale records from the fnc_balancas table and maps each row to a Balanca. Both public
 * queries open a fresh FbAdoContabilContext and append any filter to the shared select text. They
 * then pass the reader to TransfomarEmLista, which copies every row into a list before the using
 * block disposes the context.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using FirebirdSql.Data.FirebirdClient;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Balancas;
using RalsaLia.Financeiro.Domain.Domain.Balancas;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.Balancas
{
    public class BalancaRepository : IBalancaRepository
    {
        private FbAdoContabilContext _db;

        private string _strSelect 
        {
            get 
            {
                return "select b.id, b.descricao, b.cb_digito_inicial, b.cb_digitos_codigo_produto, b.cb_digitos_valor_produto, b.cb_casas_decimais_valor_produto, b.cb_tipo_valor_produto from fnc_balancas b " ;
            }
        }

        /// <summary>
        /// Returns null when no row has the given id. The id is written into the SQL as an unquoted
        /// number.
        /// </summary>
        public Balanca ObterPorId(int balancaId)
        {
            using (_db = new FbAdoContabilContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where b.id = {0} ", balancaId))).FirstOrDefault();
        }

        public IEnumerable<Balanca> ObterTodos()
        {
            using (_db = new FbAdoContabilContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
        }

        /// <summary>
        /// Reads the whole reader into a List, so the rows are already in memory when the caller's
        /// using block disposes the context. A NULL in any int column turns into an empty string,
        /// and int.Parse then throws FormatException.
        /// </summary>
        private IEnumerable<Balanca> TransfomarEmLista(FbDataReader dr)
        {
            var lista = new List<Balanca>();

            while (dr.Read()) {
                var balanca = new Balanca();

                balanca.BalancaId = int.Parse(dr["id"].ToString());
                balanca.Descricao = dr["descricao"].ToString();
                balanca.DigitoInicial = int.Parse(dr["cb_digito_inicial"].ToString());
                balanca.QtdeDigitosCodigoProduto = int.Parse(dr["cb_digitos_codigo_produto"].ToString());
                balanca.QtdeDigitosValorProduto = int.Parse(dr["cb_digitos_valor_produto"].ToString());
                balanca.QtdeCasasDecimaisValorProduto = int.Parse(dr["cb_casas_decimais_valor_produto"].ToString());

                // Enum.TryParse accepts a member name or a number. A numeric text such as "2"
                // succeeds even if no member has that value. On failure, balancaTipo keeps the
                // enum's default value of 0.
                BalancaTipo balancaTipo;
                Enum.TryParse(dr["cb_tipo_valor_produto"].ToString(), out balancaTipo);

                balanca.BalancaTipo = balancaTipo;

                lista.Add(balanca);
            }

            return lista;
        }

        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
    }
}
