/*
 * Card setup for a company: a bank account, a receiving type, an account nature and a list of fee
 * rates by installment count, held as CartaoPercentual rows.
 */
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Bancarios;

namespace RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber
{
    public class Cartao
    {
        #region Construtores

        public Cartao()
        {
            // Conta and Percentuais start non-null, so a new card can be filled in without null
            // checks.
            Conta = new BancoConta();
            Percentuais = new List<CartaoPercentual>();
        }

        #endregion

        #region Propriedades

        public int CartaoId { get; set; }
        public int EmpresaId { get; set; }
        public string Descricao { get; set; }
        public BancoConta Conta { get; set; }
        public CartaoTipoRecebimento TipoRecebimento { get; set; }
        public string NaturezaConta { get; set; }
        public ICollection<CartaoPercentual> Percentuais { get; set; }

        #endregion
    }
}
