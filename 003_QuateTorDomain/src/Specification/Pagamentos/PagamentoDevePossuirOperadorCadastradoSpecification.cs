/*
 * Specification that the Pagamento's Operador exists in the repository, found by OperadorId. A
 * non-null lookup result passes, and a null Operador reference throws before the repository is
 * called.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories;

namespace QuateTor.Domain.Specification.Pagamentos
{
    public class PagamentoDevePossuirOperadorCadastradoSpecification : ISpecification<Pagamento>
    {
        private readonly IOperadorRepository _operadorRepository;

        public PagamentoDevePossuirOperadorCadastradoSpecification(IOperadorRepository operadorRepository)
        {
            _operadorRepository = operadorRepository;
        }

        public bool IsSatisfiedBy(Pagamento pagamento)
        {
            return _operadorRepository.ObterPorId(pagamento.Operador.OperadorId) != null;
        }
    }
}
