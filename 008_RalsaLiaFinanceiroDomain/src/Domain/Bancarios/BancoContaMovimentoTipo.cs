/*
 * Kinds of bank-account entry, coded 0 to 9. Code 0 means no kind was given; the rest cover
 * cheques, transfers, cash moves, returned cheques and card payments.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Bancarios
{
    public enum BancoContaMovimentoTipo
    {
        SemInformacao = 0,

        ChequeEmitido = 1,

        TransferenciaEntreContasDaEmpresa = 2,

        TrnasferenciaEntreContasTerceiros = 3,

        ChequeParaCaixa = 4,

        SaqueParaCaixa = 5,

        DepositoDoCaixa = 6,

        DevolucaoDeChequeDeTerceitos = 7,

        DevolucaoDeChequeProprio = 8,

        PagamentoComCartao = 9,
    }
}
