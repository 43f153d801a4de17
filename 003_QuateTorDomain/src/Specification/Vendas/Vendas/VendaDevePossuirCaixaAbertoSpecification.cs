/*
 * Blocks a sale unless the cash-flow repository reports an open cash register; the sale passed in
 * is never read, so the answer depends only on stored state.
 */
namespace QuateTor.Domain.Specification.Vendas.Vendas
{
    using DomainValidation.Interfaces.Specification;
    using Entities.Vendas;
    using Interfaces.Repositories.Pdvs;

    public class VendaDevePossuirCaixaAbertoSpecification : ISpecification<Venda>
    {
        private readonly IFluxoCaixaRepository _fluxoCaixaRepository;

        public VendaDevePossuirCaixaAbertoSpecification(IFluxoCaixaRepository fluxoCaixaRepository)
        {
            _fluxoCaixaRepository = fluxoCaixaRepository;
        }

        public bool IsSatisfiedBy(Venda entity)
        {
            return _fluxoCaixaRepository.ExisteCaixaAberto();
        }
    }
}
