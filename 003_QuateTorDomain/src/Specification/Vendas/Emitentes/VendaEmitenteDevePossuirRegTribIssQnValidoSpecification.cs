/*
 * Specification that the VendaEmitente's RegimeIssQn is a stored record, checked by a repository
 * lookup on RegimeIssQnId. A null result fails and any found record passes. A null RegimeIssQn
 * throws before the lookup.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Interfaces.Repositories;

namespace QuateTor.Domain.Specification.Vendas.Emitentes
{
    public class VendaEmitenteDevePossuirRegTribIssQnValidoSpecification : ISpecification<VendaEmitente>
    {
        private readonly IRegimeIssQnRepository _regimeIssQnRepository;

        public VendaEmitenteDevePossuirRegTribIssQnValidoSpecification(IRegimeIssQnRepository regimeIssQnRepository)
        {
            _regimeIssQnRepository = regimeIssQnRepository;
        }

        public bool IsSatisfiedBy(VendaEmitente vendaEmitente)
        {
            if (_regimeIssQnRepository.ObterPorId(vendaEmitente.RegimeIssQn.RegimeIssQnId) == null)
                return false;

            return true;
        }
    }
}
