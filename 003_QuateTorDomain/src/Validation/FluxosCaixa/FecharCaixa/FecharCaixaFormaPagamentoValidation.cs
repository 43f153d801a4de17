namespace QuateTor.Domain.Validation.FluxosCaixa.FecharCaixa
{
    public class FecharCaixaFormaPagamentoValidation
    {
        /// <summary>
        /// The closing counts every payment method a sale can take: cash (1), cheque (2), credit
        /// and debit cards (3, 4), store credit (5), vouchers (10 to 13) and others (99).
        /// </summary>
        public static bool FormaPagamentoValidar(int formaPagamentoId)
        {
            switch (formaPagamentoId)
            {
                case 1: case 2: case 3: case 4: case 5: case 10: case 11: case 12: case 13: case 99:
                    return true;
                default:
                    return false;
            }
        }
    }
}
