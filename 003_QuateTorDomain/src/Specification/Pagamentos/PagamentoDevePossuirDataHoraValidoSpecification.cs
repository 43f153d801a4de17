/*
 * Specification delegating Pagamento.DataHora to DataHoraValidation.DataHoraValidar. Whatever that
 * validator accepts is the whole rule, with nothing added here.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Validation.Geral;

namespace QuateTor.Domain.Specification.Pagamentos
{
    public class PagamentoDevePossuirDataHoraValidoSpecification : ISpecification<Pagamento>
    {
        public bool IsSatisfiedBy(Pagamento pagamento)
        {
            return DataHoraValidation.DataHoraValidar(pagamento.DataHora);
        }
    }
}
