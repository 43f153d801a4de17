/*
 * Describes a company's card setup: a description, the linked bank account, the receipt type, the
 * account nature and a list of CartaoPercentualModel rates. The constructor creates Conta and
 * Percentuais so neither starts null.
 */
using System.Collections.Generic;
using RalsaLia.Financeiro.Applications.Models.Bancarios;

namespace RalsaLia.Financeiro.Applications.Models.ContasPagarReceber
{
    public class CartaoModel
    {
        public CartaoModel()
        {
            Conta = new BancoContaModel();
            Percentuais = new List<CartaoPercentualModel>();
        }

        public int CartaoId { get; set; }

        public int EmpresaId { get; set; }

        public string Descricao { get; set; }

        public BancoContaModel Conta { get; set; }

        public CartaoTipoRecebimentoModel TipoRecebimento { get; set; }

        public string NaturezaConta { get; set; }

        public ICollection<CartaoPercentualModel> Percentuais { get; set; }
    }
}
