/*
 * Loads card definitions from fnc_cartao together with their percentage rows from fnc_cartao_perc
 * and fills each card's bank account through the injected IBancoContaRepository. The left join
 * returns one row per card and percentage pair, or one row with null percentage columns.
 * TransfomarEmLista folds consecutive rows of the same card into a single Cartao. ObterPorId uses
 * the same path and keeps the first card.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using RalsaLia.Financeiro.Domain.Domain.Bancarios;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Bancarios;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber;
using RalsaLia.Financeiro.Infra.Data.Repositories.Bancarios;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.ContasPagarReceber
{
    public class CartaoRepository : ICartaoRepository
    {
        private FbAdoContabilContext _db;

        /// <summary>
        /// Called once for each new card the reader meets, to fill Cartao.Conta from id_conta and
        /// the row's company.
        /// </summary>
        private readonly IBancoContaRepository _bancoContaRepository;

        public CartaoRepository(IBancoContaRepository bancoContaRepository)
        {
            _bancoContaRepository = bancoContaRepository;
        }

        /// <summary>
        /// qtde_parcelas and perc_taxa are coalesced to 0, while cartao_perc_id stays null for a
        /// card with no percentage rows, and that null is what TransfomarEmLista tests.
        /// </summary>
        private string _strSelect
        {
            get
            {
                return "select c.id, c.id_empresa, c.descricao, c.id_conta, c.id_historico, coalesce(c.tipo_recebimento, 0) as tipo_recebimento, c.nconta, " +
                       "cp.id as cartao_perc_id, coalesce(cp.qtde_parcelas, 0) as qtde_parcelas, coalesce(cp.perc_taxa, 0) as perc_taxa " +
                       "from fnc_cartao c left join fnc_cartao_perc cp on (cp.id_empresa = c.id_empresa and cp.id_cartao = c.id) ";
            }
        }

        /// <summary>
        /// Returns null when no card matches the id and company.
        /// </summary>
        public Cartao ObterPorId(int cartaoId, int empresaId)
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect +
                    string.Format(" where c.id = {0} and c.id_empresa = {1} ", cartaoId, empresaId))).FirstOrDefault();
            }
        }

        public IEnumerable<Cartao> ObterTodos()
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
            }
        }

        /// <summary>
        /// Expects the rows of one card to come next to each other. For example, rows (5, perc 10),
        /// (5, perc 11) and (8, no perc) give card 5 with two Percentuais and card 8 with none.
        /// </summary>
        private IEnumerable<Cartao> TransfomarEmLista(FbDataReader dr)
        {
            var cartoes = new List<Cartao>();

            Cartao ultimoCartao = null;
            CartaoTipoRecebimento tipo;

            long ultimoCartaoId = 0;

            while (dr.Read())
            {
                // A change of id starts a new card, and the first row always counts as a change
                // because the tracker starts at 0.
                if (ultimoCartaoId != long.Parse(dr["id"].ToString()))
                {
                    // Stores the finished previous card, if there is one, before it is replaced.
                    if (ultimoCartaoId > 0)
                        cartoes.Add(ultimoCartao);

                    ultimoCartao = new Cartao();
                    ultimoCartao.CartaoId = int.Parse(dr["id"].ToString());
                    ultimoCartao.EmpresaId = int.Parse(dr["id_empresa"].ToString());
                    ultimoCartao.Descricao = dr["descricao"].ToString();
                    Enum.TryParse(dr["tipo_recebimento"].ToString(), out tipo);
                    ultimoCartao.TipoRecebimento = tipo;
                    ultimoCartao.NaturezaConta = dr["nconta"].ToString();

                    ultimoCartao.Conta = _bancoContaRepository.ObterPorId(dr["id_conta"].ToString(), int.Parse(dr["id_empresa"].ToString()));
                }

                // A null cartao_perc_id marks the left-join row of a card that has no percentages,
                // so nothing is added for it.
                if (dr["cartao_perc_id"] != DBNull.Value)
                {
                    var cartaoPerc = new CartaoPercentual
                    {
                        CartaoPercentualId = int.Parse(dr["cartao_perc_id"].ToString()),
                        CartaoId = int.Parse(dr["id"].ToString()),
                        EmpresaId = int.Parse(dr["id_empresa"].ToString()),
                        QuantidadeParcelas = int.Parse(dr["qtde_parcelas"].ToString()),
                        PercentualTaxa = decimal.Parse(dr["perc_taxa"].ToString())
                    };

                    ultimoCartao.Percentuais.Add(cartaoPerc);
                }

                // Records this row's card id so the next row can tell whether it belongs to the
                // same card.
                ultimoCartaoId = int.Parse(dr["id"].ToString());
            }

            // The last card is added here because the loop adds a card only when the next one
            // begins; with no rows the list stays empty.
            if (ultimoCartao != null) cartoes.Add(ultimoCartao);

            return cartoes;
        }

        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
    }
}
