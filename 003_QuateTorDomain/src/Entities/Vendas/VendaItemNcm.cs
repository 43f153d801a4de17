/*
 * Holds a sale item's NCM code, exception and version, with the same four rate fields as Ibpt.
 */
namespace QuateTor.Domain.Entities.Vendas
{
    public class VendaItemNcm
    {
        public string Codigo { get; set; }
        public string Excecao { get; set; }
        public string Versao { get; set; }
        public decimal AliquotaNacionalFederal { get; set; }
        public decimal AliquotaImportadoFederal { get; set; }
        public decimal AliquotaEstadual { get; set; }
        public decimal AliquotaMunicipal { get; set; }
    }
}
