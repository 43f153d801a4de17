/*
 * Validates a sale's recipient with two rules, one on the CNPJ specification and one on the CPF
 * specification. Each is stored under its own key with the message reported when it fails.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Specification.Vendas.Destinatarios;

namespace QuateTor.Domain.Validation.Vendas.Destinatarios
{
    public class VendaDestinatarioValidation : Validator<VendaDestinatario>
    {
        public VendaDestinatarioValidation()
        {
            var cnpjSpec = new VendaDestinatarioPodePossuirCnpjValidoSpecification();
            var cpfSpec = new VendaDestinatarioPodePossuirCpfValidoSpecification();

            Add("cnpjValido", new Rule<VendaDestinatario>(cnpjSpec, "CNPJ Destinatario Invalido!"));
            Add("cpfValido", new Rule<VendaDestinatario>(cpfSpec, "CPF Destinatario Invalido!"));
        }
    }
}
