/*
 * Maps a scale model from the financial module into the PDV Balanca entity. The digit and decimal
 * layout fields are copied one to one. Codigo reuses the source BalancaId.
 */
using RalsaLia.Financeiro.Applications.Models.Balancas;
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Enums;
using System;

namespace QuateTor.UI.Comum.Classes
{
    public class BalancaConversao
    {
        public static Balanca ConverterBalancaFinanceiroParaBalancaPDV(BalancaModel balancaFinanceiro)
        {
            // The enum is converted by member name. If EnumBalancaTipo has no member with that
            // name, TryParse returns false, the result is ignored, and balancaTipo stays at its
            // default value 0.
            Enum.TryParse(balancaFinanceiro.BalancaTipo.ToString(), out EnumBalancaTipo balancaTipo);

            return new Balanca
            {
                BalancaId = balancaFinanceiro.BalancaId,
                Codigo = balancaFinanceiro.BalancaId,
                Descricao = balancaFinanceiro.Descricao,
                DigitoInicial = balancaFinanceiro.DigitoInicial,
                QtdeDigitoCodigoProduto = balancaFinanceiro.QtdeDigitosCodigoProduto,
                QtdeDigitoValorProduto = balancaFinanceiro.QtdeDigitosValorProduto,
                QtdeCasasDecimaisValorProduto = balancaFinanceiro.QtdeCasasDecimaisValorProduto,
                BalancaTipo = balancaTipo
            };
        }
    }
}
