/*
 * Validator for an operator with a single rule, keyed "senhaEmBranco", that pairs the password
 * specification with the message reported when it is not met.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Specification.Operadores;

namespace QuateTor.Domain.Validation.Operadores
{
    public class OperadorValidation : Validator<Operador>
    {
        public OperadorValidation()
        {
            var operadorDevePossuirSenhaNaoEmBrancoSpecification = new OperadorDevePossuirSenhaValidaSpecification();
            Add("senhaEmBranco", new Rule<Operador>(operadorDevePossuirSenhaNaoEmBrancoSpecification, "Senha do operador não pode ficar vazia !"));
        }
    }
}
