using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Produtos;
using System;

namespace QuateTor.Domain.Specification.Produtos
{
    /// <summary>
    /// CEST is required only when the company transmits through Gerenciador and the product has CST
    /// ICMS 60 or CSOSN 500. Every other product passes.
    /// </summary>
    public class ProdutoPodePossuirCestValidoSpecification : ISpecification<Produto>
    {
        private Empresa _empresa;

        public ProdutoPodePossuirCestValidoSpecification(Empresa empresa)
        {
            _empresa = empresa;
        }

        public bool IsSatisfiedBy(Produto produto)
        {
            // For any other transmission type, including SAT, the CEST is never checked.
            if (_empresa.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.Gerenciador)
            {
                // Either code alone triggers the check. A null CstIcms throws here, a missing Csosn
                // counts as not 500, and the right-hand side is read only when CST is not 60.
                if (produto.CstIcms.Equals("60") || (produto.Csosn != null && produto.Csosn.CsosnId.Equals("500")))
                {
                    // A null Cest object throws when this branch is reached.
                    return CestValidation.CestValidar(produto.Cest.Codigo);
                }
            }

            return true;
        }
    }
}
