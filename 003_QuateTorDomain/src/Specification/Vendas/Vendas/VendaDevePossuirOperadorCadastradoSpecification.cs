/*
 * Requires the sale's operator to exist in storage: it looks up venda.Operador.OperadorId through
 * the injected IOperadorRepository and passes only when ObterPorId returns a non-null result, so
 * each call makes a repository lookup.
 */
namespace QuateTor.Domain.Specification.Vendas.Vendas
{
    using DomainValidation.Interfaces.Specification;
    using Entities.Vendas;
    using Interfaces.Repositories;

    public class VendaDevePossuirOperadorCadastradoSpecification : ISpecification<Venda>
    {
        private readonly IOperadorRepository _operadorRepository;

        public VendaDevePossuirOperadorCadastradoSpecification(IOperadorRepository operadorRepository)
        {
            _operadorRepository = operadorRepository;
        }

        public bool IsSatisfiedBy(Venda venda)
        {
            return _operadorRepository.ObterPorId(venda.Operador.OperadorId) != null;
        }
    }
}
