/*
 * Specification on Operador that fails only when StringValidacao.StringEstaVazia reports Senha as
 * empty. Any other Senha passes, so this rule enforces no content, length or format.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Validation.Geral;
using QuateTor.Domain.Validation.Operadores;

namespace QuateTor.Domain.Specification.Operadores
{
    public class OperadorDevePossuirSenhaValidaSpecification : ISpecification<Operador>
    {
        public bool IsSatisfiedBy(Operador operador)
        {
            if (StringValidacao.StringEstaVazia(operador.Senha))
                return false;
            return true;
        }
    }
}
