/*
 * Splits an amount into instalments and gives each a due date from one of four date rules, chosen
 * by diaFixo and aPartirDesteMes. GerarParcelas resets the thread-static list and fills it with
 * rounded equal shares. It then moves the rounding remainder onto the first or last instalment so
 * the total equals valor, and ObterPagamentos returns that list. In the two interval rules,
 * vencimentoDia is read as a count of days between instalments rather than a day of the month. All
 * dates start from the current date at call time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.FluxosCaixa;

namespace QuateTor.Domain.ValueObjects.FluxoCaixa.Pagamentos
{
    /// <summary>
    /// Splits an amount into dated instalments. Each call builds a new list, so earlier results
    /// stay as they were.
    /// </summary>
    public class PagamentoVencimento
    {
        /// <summary>
        /// Each thread has its own list. The initializer runs only for the first thread, so on
        /// other threads the field starts null, but GerarParcelas always assigns it before it is
        /// returned.
        /// </summary>
        [ThreadStatic]
        private static ICollection<Pagamento> _pagamentos = new List<Pagamento>();

        /// <summary>
        /// Returns the list built by this call; the next call builds its own list.
        /// </summary>
        public static IEnumerable<Pagamento> ObterPagamentos(int quantidadeDePagamentos, decimal valor, int vencimentoDia, bool diaFixo = true, bool aPartirDesteMes = true)
        {
            GerarParcelas(quantidadeDePagamentos, valor, vencimentoDia, diaFixo, aPartirDesteMes);

            return _pagamentos;
        }

        private static void GerarParcelas(int quantidadeDePagamentos, decimal valor, int vencimentoDia, bool diaFixo = true, bool aPartirDesteMes = true)
        {
            // This check runs before the reset, so a zero or negative count throws without
            // touching the list.
            if (quantidadeDePagamentos <= 0)
            {
                throw new Exception("Quantidade de Pagamentos deve ser maior que 0(zero)!");
            }

            _pagamentos = new List<Pagamento>();
            // ToList runs the lazy date iterator once, which fixes DateTime.Now for all dates and
            // allows indexing by instalment.
            var datasDeVencimento = ObterDatasDeVencimento(quantidadeDePagamentos, vencimentoDia, diaFixo, aPartirDesteMes).ToList();
            for (int i = 0; i < quantidadeDePagamentos; i++)
            {
                // Each share is rounded to two decimals by formatting it as N2 text and parsing it
                // back: 100 over 3 gives 33.33 three times.
                _pagamentos.Add(new Pagamento { DataVencimento = datasDeVencimento[i], ValorPago = decimal.Parse((valor / quantidadeDePagamentos).ToString("N2")) });
            }

            var totalParcelas = _pagamentos.Sum(x => x.ValorPago);
            if (totalParcelas == valor)
            {
                return;
            }

            // With 33.33 × 3 = 99.99, the difference of 0.01 goes onto the first instalment. With
            // 200 over 3, 66.67 × 3 = 200.01, so the difference of -0.01 goes onto the last,
            // making it 66.66.
            var diferenca = valor - totalParcelas;
            if (diferenca > 0)
            {
                _pagamentos.FirstOrDefault().ValorPago += diferenca;
                return;
            }

            _pagamentos.LastOrDefault().ValorPago += diferenca;
        }

        private static IEnumerable<DateTime> ObterDatasDeVencimento(int quantidadeDePagamentos, int vencimentoDia, bool diaFixo = true, bool aPartirDesteMes = true)
        {
            if (diaFixo)
            {
                if (aPartirDesteMes)
                {
                    return ObterDatasVencimentosDiaFixoMesmoMes(vencimentoDia, quantidadeDePagamentos);
                }

                return ObterDatasVencimentosDiaFixoProximoMes(vencimentoDia, quantidadeDePagamentos);
            }

            if (aPartirDesteMes)
            {
                return ObterDatasVencimentosQuantidadeDeDiasEntreAsParcelasNoMesmoMes(vencimentoDia, quantidadeDePagamentos);
            }

            return ObterDatasVencimentosQuantidadeDeDiasEntreAsParcelasNoProximoMes(vencimentoDia, quantidadeDePagamentos);
        }

        private static IEnumerable<DateTime> ObterDatasVencimentosDiaFixoMesmoMes(int diaFixo, int quantidadeDePagamentos)
        {
            var dataAtual = DateTime.Now.Date;
            for (int i = 0; i < quantidadeDePagamentos; i++)
            {
                if (i > 0)
                {
                    // Only the month and year of dataAtual are used, so AddMonths clamping a 31st
                    // into February does not move later due days.
                    dataAtual = dataAtual.AddMonths(1);
                }
                // The day is capped by the month's length, and February is always capped at 28,
                // even in leap years. The first date falls in the current month even if that day
                // has passed: today the 15th with day 10 gives the 10th.
                yield return new DateTime(dataAtual.Year, dataAtual.Month, (dataAtual.Month == 2 && diaFixo > 28 ? 28 : Math.Min(diaFixo, DateTime.DaysInMonth(dataAtual.Year, dataAtual.Month))));
            }
        }

        private static IEnumerable<DateTime> ObterDatasVencimentosQuantidadeDeDiasEntreAsParcelasNoMesmoMes(int quantidadeDias, int quantidadeDePagamentos)
        {
            var dataAtual = DateTime.Now.Date;
            for (int i = 0; i < quantidadeDePagamentos; i++)
            {
                if (i > 0)
                {
                    // The first due date is today, and each next one adds quantidadeDias: 30 days
                    // gives today, +30, +60.
                    dataAtual = dataAtual.AddDays(quantidadeDias);
                }
                yield return new DateTime(dataAtual.Year, dataAtual.Month, dataAtual.Day);
            }
        }

        private static IEnumerable<DateTime> ObterDatasVencimentosDiaFixoProximoMes(int diaFixo, int quantidadeDePagamentos)
        {
            var dataAtual = DateTime.Now.Date;
            for (int i = 1; i <= quantidadeDePagamentos; i++)
            {
                // The month advances before the first yield, so instalments start next month.
                dataAtual = dataAtual.AddMonths(1);
                yield return new DateTime(dataAtual.Year, dataAtual.Month, (dataAtual.Month == 2 && diaFixo > 28 ? 28 : Math.Min(diaFixo, DateTime.DaysInMonth(dataAtual.Year, dataAtual.Month))));
            }
        }

        private static IEnumerable<DateTime> ObterDatasVencimentosQuantidadeDeDiasEntreAsParcelasNoProximoMes(int quantidadeDias, int quantidadeDePagamentos)
        {
            var dataAtual = DateTime.Now.Date;
            for (int i = 0; i < quantidadeDePagamentos; i++)
            {
                // The days are added before yielding, so the first due date is quantidadeDias
                // after today.
                dataAtual = dataAtual.AddDays(quantidadeDias);
                yield return new DateTime(dataAtual.Year, dataAtual.Month, dataAtual.Day);
            }
        }
    }
}
