namespace RalsaLia.Financeiro.Domain.Domain.Bancarios
{
    /// <summary>
    /// Which system wrote a bank movement (column sistema).
    /// </summary>
    public static class BancoContaMovimentoSistemaTipo
    {
        public const int Financeiro = 1;
    }
}
