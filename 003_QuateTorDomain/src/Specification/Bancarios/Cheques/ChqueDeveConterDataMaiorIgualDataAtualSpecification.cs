/*
 * Accepts a Cheque dated today or later. Both sides are cut to the date on the local clock, so the
 * time of day never changes the result.
 */
using System;
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Geral;

namespace QuateTor.Domain.Specification.Bancarios.Cheques
{
    public class ChqueDeveConterDataMaiorIgualDataAtualSpecification : ISpecification<Cheque>
    {
        public bool IsSatisfiedBy(Cheque cheque)
        {
            return cheque.Data.Date >= DateTime.Now.Date;
        }
    }
}
