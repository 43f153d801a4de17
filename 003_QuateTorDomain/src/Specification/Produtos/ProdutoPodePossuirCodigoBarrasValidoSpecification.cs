/*
 * Specification applying CodigoBarrasValidation.Validar to a filled CodigoBarras. Null or empty
 * returns true first, so Validar never sees an empty value and products without a code pass.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Validation.Produtos;
using System;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoPodePossuirCodigoBarrasValidoSpecification : ISpecification<Produto>
    {
        public bool IsSatisfiedBy(Produto produto)
        {
            if (String.IsNullOrEmpty(produto.CodigoBarras))
            {
                return true;
            }

            return CodigoBarrasValidation.Validar(produto.CodigoBarras);
        }
    }
}
