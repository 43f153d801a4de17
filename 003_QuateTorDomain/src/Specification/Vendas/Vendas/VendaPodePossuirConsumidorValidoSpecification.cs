using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Documentos;
using QuateTor.Domain.Validation.Vendas.Vendas;

namespace QuateTor.Domain.Specification.Vendas.Vendas
{
    /// <summary>
    /// The consumer document is optional, but when present it must be a valid CPF or CNPJ.
    /// </summary>
    public class VendaPodePossuirConsumidorValidoSpecification : ISpecification<Venda>
    {
        public bool IsSatisfiedBy(Venda venda)
        {
            //Se o consumidor estiver vazio pode
            if (string.IsNullOrEmpty(venda.ConsumidorCpfCnpj))
                return true;

            //Se o consumidor não estiver vazio precisa ser um valor valido de cpf ou cnpj
            return CpfCnpjValidation.CpfCnpjValidar(venda.ConsumidorCpfCnpj);
        }
    }
}
