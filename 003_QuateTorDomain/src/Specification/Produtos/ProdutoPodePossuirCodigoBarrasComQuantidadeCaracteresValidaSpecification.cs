/*
 * Specification that a filled CodigoBarras has a character count accepted by
 * CodigoBarrasValidation.QuantidadeDeCaracteresDoCodigoBarrasValidar. It shares the null-or-empty
 * early pass used by the digits, validity and uniqueness rules on the same field.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Produtos;
using System;
using static QuateTor.Domain.Validation.Produtos.CodigoBarrasValidation;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoPodePossuirCodigoBarrasComQuantidadeCaracteresValidaSpecification : ISpecification<Produto>
    {
        public bool IsSatisfiedBy(Produto produto)
        {
            if (String.IsNullOrEmpty(produto.CodigoBarras))
            {
                return true;
            }

            return CodigoBarrasValidation.QuantidadeDeCaracteresDoCodigoBarrasValidar(produto.CodigoBarras);
        }
    }
}
