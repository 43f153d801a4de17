using System;
using System.Globalization;

namespace QuateTor.Infra.Xml
{
    public static class DataHoraRetotno
    {
        /// <summary>
        /// A date and time as the SAT writes them, "yyyyMMddHHmmss" (dEmi followed by hEmi):
        /// "20241201103000" gives 01/12/2024 10:30:00.
        /// </summary>
        public static DateTime ObterDataHoraRetono(this string dataHora)
        {
            return DateTime.ParseExact(dataHora.Trim(), "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
        }
    }
}
