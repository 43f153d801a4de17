/*
 * Supplies the fixed interval choices for a combo box, each pairing a duration in milliseconds
 * with its text label.
 */
using System.Collections.Generic;

namespace QuateTor.UI.IntegradorFinanceiro.Classes
{
    public class ComboBoxTimer
    {
        public int Tempo { get; set; }
        public string Descricao { get; set; }


        /// <summary>
        /// A new list is built on each call, so callers may change it freely. For example, 180000
        /// ms / 1000 / 60 gives 3 minutes, matching its label.
        /// </summary>
        public static IEnumerable<ComboBoxTimer> ObterTempos()
        {
            return new List<ComboBoxTimer>()
            {
                new ComboBoxTimer(){ Tempo = 30000, Descricao = "30 segundos"},
                new ComboBoxTimer(){ Tempo = 60000, Descricao = "1 minuto "},
                new ComboBoxTimer(){ Tempo = 180000, Descricao = "3 minutos"},
                new ComboBoxTimer(){ Tempo = 300000, Descricao = "5 minutos"},
                new ComboBoxTimer(){ Tempo = 600000, Descricao = "10 minutos"},
                new ComboBoxTimer(){ Tempo = 1200000, Descricao = "20 mintuos"},
                new ComboBoxTimer(){ Tempo = 1800000, Descricao = "30 minutos"},
                new ComboBoxTimer(){ Tempo = 3600000, Descricao = "1 hora"}
            };
        
        }

    }
}
