/*
 * Accepts a ChequeConta only when its BancoCodigo is not empty by StringValidacao.StringEstaVazia.
 * Whatever that helper treats as empty fails.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Validation.Geral;

namespace QuateTor.Domain.Specification.Bancarios.Cheques
{
    public class ChequeContaDeveConterBancoCodigoSpecification : ISpecification<ChequeConta>
    {
        public bool IsSatisfiedBy(ChequeConta chequeConta)
        {
            return !StringValidacao.StringEstaVazia(chequeConta.BancoCodigo);
        }
    }
}
