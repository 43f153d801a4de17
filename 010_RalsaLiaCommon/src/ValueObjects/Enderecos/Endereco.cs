/*
 * Shared address value object; Uf is typed EstadoSiglaUF, so its numeric value is the state's IBGE
 * code, e.g. SP casts to 35, and an unset Uf is 0, which matches no member.
 */
namespace RalsaLia.Common.ValueObjects.Enderecos
{
    public class Endereco
    {
        public string Descricao { get; set; }
        public TipoEndereco TipoEndereco { get; set; }
        public TipoCadastro TipoCadasto { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Municipio { get; set; }
        public string Cep { get; set; }
        public string Referencia { get; set; }
        public EstadoSiglaUF Uf { get; set; }
    }
}
