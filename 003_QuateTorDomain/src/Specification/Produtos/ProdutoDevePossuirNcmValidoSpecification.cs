/*
 * Specification validating Ncm.Codigo with NcmValidation. A company configured for SAT
 * transmission may leave the code blank. The Empresa is captured at construction and read on every
 * call.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Produtos;
using System;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoDevePossuirNcmValidoSpecification : ISpecification<Produto>
    {
        private Empresa _empresa;

        public ProdutoDevePossuirNcmValidoSpecification(Empresa empresa)
        {
            _empresa = empresa;
        }

        public bool IsSatisfiedBy(Produto produto)
        {
            // Both conditions must hold to skip validation. Under SAT a filled code is still
            // validated, and outside SAT a blank one still goes to NcmValidar.
            if (_empresa.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.SAT && String.IsNullOrWhiteSpace(produto.Ncm.Codigo))
            {
                return true;
            }

            return NcmValidation.NcmValidar(produto.Ncm.Codigo);
        }
    }
}
