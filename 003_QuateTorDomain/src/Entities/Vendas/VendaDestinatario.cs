/*
 * Holds the sale recipient's CNPJ or CPF, name and address. The address is created in the
 * constructor, so it is never null on a new instance. IsValid runs VendaDestinatarioValidation and
 * keeps the result in a property excluded from serialization.
 */
using System.Runtime.Serialization;
using DomainValidation.Validation;
using QuateTor.Domain.Validation.Vendas.Destinatarios;

namespace QuateTor.Domain.Entities.Vendas
{
    public class VendaDestinatario
    {
        public VendaDestinatario()
        {
            Endereco=new VendaDestinatarioEndereco();
        }
        public long VendaId { get; set; }
        public string Cnpj { get; set; }
        public string Cpf { get; set; }
        public string Nome { get; set; }
        public VendaDestinatarioEndereco Endereco { get; set; }

        [IgnoreDataMember]
		public ValidationResult ValidationResult { get; set; }

		public bool IsValid()
		{
            ValidationResult = new VendaDestinatarioValidation().Validate(this);
		    return ValidationResult.IsValid;
		}
    }
}
