/*
 * Stores one customer address, tied to its customer by ClienteId, with the municipality's IBGE
 * code and the state as an enum. IsValid gives the address to ClienteEnderecoValidation both at
 * construction and in Validate.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Clientes.Enderecos;

namespace QuateTor.Domain.Entities.Clientes
{
    public class ClienteEndereco
    {
        public long ClienteEnderecoId { get; set; }
        public long ClienteId { get; set; }
        public string Descricao { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Municipio { get; set; }
        public string MunicipioCodigoIbge { get; set; }
        public string Cep { get; set; }
        /// <summary>
        /// The enum values are IBGE state codes. For example, SP is 35 and RJ is 33.
        /// </summary>
        public EnumEstadoSiglaUf Uf { get; set; }
        public string Pais { get; set; }
        public string PaisCodigo { get; set; }
        public ValidationResult ValidationResult { get; set; }

        public bool IsValid()
        {
            // The instance is passed to the validator's constructor as well, so its rules can
            // depend on this address's own fields.
            ValidationResult = new ClienteEnderecoValidation(this).Validate(this);
            return ValidationResult.IsValid;
        }
    }
}
