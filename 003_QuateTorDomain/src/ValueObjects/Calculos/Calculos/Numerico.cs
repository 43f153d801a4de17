/*
 * Static numeric helpers for two-decimal money values, percentage discounts and simple number
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.ValueObjects.Calculos.Calculos
{
    public class Numerico
    {
        /// <summary>
        /// Cuts off digits past the second decimal without rounding, e.g. 12.349 becomes 12.34;
        /// zero and negative input return 0.
        /// </summary>
        public static decimal TruncadoValorComDuasCasasDecimais(decimal valor)
        {
            if (!(valor > 0))
                return 0;

            return Math.Truncate(valor * 100) / 100;
        }

        /// <summary>
        /// Math.Round on decimal rounds midpoints to even: 2.345 gives 2.34, 2.355 gives 2.36.
        /// </summary>
        public static decimal ArredondarValorComDuasCasasDecimais(decimal valor)
        {
            return Math.Round(valor, 2);
        }

        public static bool EhNumero(string s)
        {
            float output;
            return float.TryParse(s, out output);
        }

        public static bool EhNumeroImpar(int numero)
        {
            if (numero % 2 == 0)
                return false;

            return true;
        }

        public static bool EhNumeroPar(int numero)
        {
            if (numero % 2 == 0)
                return true;

            return false;
        }

        /// <summary>
        /// Returns an amount when valorPorcentagem is positive and a percentage when valorReal is
        /// positive, the percentage input taking precedence; rule A rounds, any other rule
        /// truncates. Example: total 19.99 at 15 gives 3.00 under A and 2.99 otherwise; real 5 of
        /// total 30 gives 16.67 or 16.66.
        /// </summary>
        public static decimal CalcularDescontoPorPorcentagem(EnumRegraCalculo regraCalculo,
                                                            decimal valorTotal,
                                                            decimal valorPorcentagem = 0,
                                                            decimal valorReal = 0)
        {
            if (valorTotal <= 0 || (valorReal >= valorTotal))
                return 0;

            if (valorPorcentagem > 0)
            {
                if (regraCalculo == EnumRegraCalculo.A)
                    return decimal.Round(((valorTotal * valorPorcentagem) / 100), 2);

                return Numerico.TruncadoValorComDuasCasasDecimais(((valorTotal * valorPorcentagem) / 100));
            }

            if (valorReal > 0)
            {
                if (regraCalculo == EnumRegraCalculo.A)
                    return decimal.Round((valorReal * 100) / valorTotal, 2);

                return Numerico.TruncadoValorComDuasCasasDecimais((valorReal * 100) / valorTotal);
            }

            return 0;
        }

        /// <summary>
        /// Exact decimal equality with no tolerance, so a one-cent rounding gap returns false.
        /// </summary>
        public static bool ASomaDoValorDosItensEIgualAoValorTotal(ICollection<decimal> itens, decimal valorTotal)
        {
            return itens.Sum() == valorTotal;
        }
    }
}
