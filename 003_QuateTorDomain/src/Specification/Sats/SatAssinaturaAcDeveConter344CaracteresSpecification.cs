/*
 * Specification requiring AssinaturaAc to be exactly 344 characters after trimming. A null
 * AssinaturaAc or SatConfiguracao throws instead of failing.
 */
using System;
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Sats;

namespace QuateTor.Domain.Specification.Sats
{
    public class SatAssinaturaAcDeveConter344CaracteresSpecification : ISpecification<Sat>
    {
        public bool IsSatisfiedBy(Sat sat)
        {
            return sat.SatConfiguracao.AssinaturaAc.Trim().Length == 344;
        }
    }
}
