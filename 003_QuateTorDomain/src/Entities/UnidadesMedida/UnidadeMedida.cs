/*
 * Unit of measure with id, description, unit text, decimal factor and active flag.
 */
namespace QuateTor.Domain.Entities.UnidadesMedida
{
    public class UnidadeMedida
    {
        public int UnidadeMedidaId { get; set; }
        public string Descricao { get; set; }
        public string Unidade { get; set; }
        public decimal Fator { get; set; }
        public bool Ativo { get; set; }
    }
}
