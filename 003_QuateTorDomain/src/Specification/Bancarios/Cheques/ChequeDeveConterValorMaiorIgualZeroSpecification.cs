/*
 * Accepts a Cheque only when Valor is strictly above zero. For example, 0.01 passes, while 0 and
 * every negative amount fail.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Specification.Bancarios.Cheques
{
    public class ChequeDeveConterValorMaiorIgualZeroSpecification : ISpecification<Cheque>
    {
        public bool IsSatisfiedBy(Cheque cheque)
        {
            return cheque.Valor > 0;
        }
    }
}
