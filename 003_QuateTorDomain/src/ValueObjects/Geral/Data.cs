/*
 * Static date helpers: a parse check, the last day of a month, and a weekend test on the first two
 * days of a month.
 */
using System;
using System.Globalization;
using QuateTor.Domain.ValueObjects.Calculos;

using static QuateTor.Domain.ValueObjects.Calculos.Calculos.Numerico;

namespace QuateTor.Domain.ValueObjects.Geral
{
    public class Data
    {
        public static bool EhDate(string data) 
        {
            try
            {
                DateTime.Parse(data);

                // The input string itself is compared, so only this exact text of the minimum date
                // is refused. Parsing uses the current culture.
                if (data == "01/01/0001 00:00:00"){
                    return false;
                }
                
                return true;
            }
            catch 
            {
                return false;
            }
        }

        public static bool EhUltimoDiaDoMes(DateTime data) 
        {
            // Compares the date part only, so any time of day on the last day matches.
            if (data.Date == ObterDataDoUltimoDiadoMes(data.Month, data.Year)) 
            {
                return true;
            }

            return false;
        }


        public static DateTime ObterDataDoUltimoDiadoMes(int mes, int ano) 
        {
            int data = 0;

            // Months 1 to 7 alternate 31 for odd and 30 for even, with February as 28, or 29 in a
            // leap year.
            if (mes > 0 && mes <= 7) 
            {
                if (EhNumeroImpar(mes)) 
                {
                    data = 31;
                }
                else if (EhNumeroPar(mes)) 
                {
                    data = 30;

                    if (mes == 2) 
                    {
                        data = 28;
                    }

                    if (mes == 2 && DateTime.IsLeapYear(ano)) 
                    {
                        data = 29;
                    }
                }
            }
            else if (mes > 7 && mes < 13) 
            {
                // From August the pattern flips, so 8 gives 31 and 9 gives 30.
                if (EhNumeroImpar(mes)) 
                {
                    data = 30;
                }
                else if (EhNumeroPar(mes)) 
                {
                    data = 31;
                }
            }
            
            // Built and parsed as day/month/year, whatever the current culture. (2, 2024) gives
            // "29/2/2024". A month outside 1–12 leaves the day at 0, and the parse throws.
            return DateTime.ParseExact(data + "/" + mes + "/" + ano, "d/M/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// True only for a Saturday or Sunday falling on day 1 or 2.
        /// </summary>
        public static bool VerificarSeEhPrimeiroFinalDeSemanaDoMes(DateTime data) 
        {
            if (data.DayOfWeek == DayOfWeek.Saturday || data.DayOfWeek == DayOfWeek.Sunday) 
            {
                if (data.Day < 3) 
                {
                    return true;
                }
            }

            return false;
        }
    }
}
