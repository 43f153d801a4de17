/*
 * Printer model; ModeloId repeats across manufacturers, so pair it with FabricanteId.
 */
namespace QuateTor.Domain.Entities.Impressoras
{
    public class Modelo
    {
        public int ModeloId { get; set; }
        public int FabricanteId { get; set; }
        public string Nome { get; set; }
        public bool Ativo { get; set; }
    }
}
