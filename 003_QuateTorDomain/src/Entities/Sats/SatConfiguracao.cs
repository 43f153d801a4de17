/*
 * String settings for a SAT device: activation and emergency codes, XML save path, two CNPJ
 * values, AC signature and layout version.
 */
namespace QuateTor.Domain.Entities.Sats
{
    public class SatConfiguracao
    {
        public long SatConfiguracaoId { get; set; }
        public string CodigoAtivacao { get; set; }
        public string CodigoEmergencia { get; set; }
        public string CaminhoSalvarXml { get; set; }
        public string CnpjSoftwareHouse { get; set; }
        public string CnpjCliente { get; set; }
        public string AssinaturaAc { get; set; }
        public string VersaoLayout { get; set; }
    }
}
