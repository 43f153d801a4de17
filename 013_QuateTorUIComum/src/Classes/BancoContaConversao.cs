/*
 * Maps a financial-module bank account into the PDV BancoConta entity and always marks it active.
 */
using RalsaLia.Financeiro.Applications.Models.Bancarios;
using QuateTor.Domain.Entities.Bancarios;

namespace QuateTor.UI.Comum.Classes
{
    public class BancoContaConversao
    {
        public static BancoConta ConverterBancoContaFinanceiroParaBancoContaPDV(BancoContaModel bancoContaFinanceiro)
        {
            return new BancoConta()
            {
                BancoContaId = int.Parse(bancoContaFinanceiro.BancoContaId),
                EmpresaId = bancoContaFinanceiro.EmpresaId,
                BancoCodigo = bancoContaFinanceiro.Agencia.BancoId.ToString(),
                AgenciaCodigo = bancoContaFinanceiro.Agencia.BancoAgenciaId,
                AgenciaDigito = bancoContaFinanceiro.Agencia.Digito,
                ContaCodigo = bancoContaFinanceiro.BancoContaId,
                ContaDigito = bancoContaFinanceiro.Digito,
                Ativo = true,
            };
        }
    }
}
