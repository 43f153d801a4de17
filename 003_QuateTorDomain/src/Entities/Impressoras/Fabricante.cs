/*
 * Printer manufacturer with its models; Modelos is not initialized, so it starts null.
 */
using System.Collections.Generic;

namespace QuateTor.Domain.Entities.Impressoras
{
    public class Fabricante
    {
        public int FabricanteId { get; set; }
        public string Nome { get; set; }
        public ICollection<Modelo> Modelos { get; set; }
        public bool Ativo { get; set; }
    }
}
