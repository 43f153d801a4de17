/*
 * Accepts a date-time only when its calendar date equals today's local date, ignoring the time of
 * day.
 */
using System;

namespace QuateTor.Domain.Validation.Geral
{
    public class DataHoraValidation
    {
        public static bool DataHoraValidar(DateTime dataHora)
        {
            if (!(dataHora.Date == DateTime.Now.Date))
            {
                return false;
            }
            return true;
        }
    }
}
