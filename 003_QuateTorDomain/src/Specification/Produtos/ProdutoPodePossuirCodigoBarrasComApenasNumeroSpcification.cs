/*
 * Specification that a filled CodigoBarras contains only digits, as judged by
 * CodigoBarrasValidation.CodigoBarrasContemApenasNumero. Null or empty passes, keeping the field
 * optional, while whitespace-only text is still handed to the validator.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Produtos;
using System;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoPodePossuirCodigoBarrasComApenasNumeroSpcification : ISpecification<Produto>
    {
        public bool IsSatisfiedBy(Produto produto)
        {
            if (String.IsNullOrEmpty(produto.CodigoBarras))
            {
                return true;
            }

            return CodigoBarrasValidation.CodigoBarrasContemApenasNumero(produto.CodigoBarras);
        }
    }
}
