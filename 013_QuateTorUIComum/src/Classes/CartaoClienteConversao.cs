/*
 * Converts a financial-module card into a PDV CartaoCliente, together with its linked bank
 * account. The card is always marked active.
 */
using RalsaLia.Financeiro.Applications.Models.ContasPagarReceber;
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Enums;
using System;
using System.Linq;

namespace QuateTor.UI.Comum.Classes
{
    public class CartaoClienteConversao
    {
        public static CartaoCliente ConverterCartaoFinanceiroParaCartaoClientePDV(CartaoModel cartaoFinanceiro)
        {
            // The receipt type is matched by enum member name. An unknown name leaves
            // tipoRecebimento at its default value 0, and the TryParse result is ignored.
            Enum.TryParse(cartaoFinanceiro.TipoRecebimento.ToString(), out EnumCartaoClienteTipoRecebimento tipoRecebimento);

            // The percentages are materialized once, so Count and Max below enumerate the same
            // list.
            var percentuais = cartaoFinanceiro.Percentuais.ToList();

            // A Cartao receipt type becomes Debito, and any other type becomes CreditoTodos. The
            // allowed installments are the highest QuantidadeParcelas among the percentages:
            // values 1, 3 and 6 give 6, and an empty list gives 1.
            return new CartaoCliente()
            {
                CartaoClienteId = cartaoFinanceiro.CartaoId,
                Descricao = cartaoFinanceiro.Descricao,
                TipoRecebimento = tipoRecebimento,
                TipoCartao = tipoRecebimento == EnumCartaoClienteTipoRecebimento.Cartao ? EnumCartaoClienteTipoCartao.Debito : EnumCartaoClienteTipoCartao.CreditoTodos,
                Ativo = true,
                QuantidadeParcelasLiberadas = percentuais.Count() > 0 ? percentuais.Max(x => x.QuantidadeParcelas) : 1,
                Conta = new BancoConta
                {
                    EmpresaId = cartaoFinanceiro.EmpresaId,
                    BancoCodigo = cartaoFinanceiro.Conta.Agencia.BancoId.ToString(),
                    AgenciaCodigo = cartaoFinanceiro.Conta.Agencia.BancoAgenciaId,
                    AgenciaDigito = cartaoFinanceiro.Conta.Agencia.Digito,
                    ContaCodigo = cartaoFinanceiro.Conta.BancoContaId,
                    ContaDigito = cartaoFinanceiro.Conta.Digito,
                    Ativo = true,
                },
            };
        }
    }
}
