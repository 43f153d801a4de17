/*
 * Gathers the rules a product must meet before inclusion: a unique reference, a unique barcode and
 * a valid IRPJ value. Each rule is registered under a key with the message reported when it fails.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Specification.Produtos;

namespace QuateTor.Domain.Validation.Produtos
{
    public class ProdutoAptoParaInclusaoValidation : Validator<Produto>
    {
        public ProdutoAptoParaInclusaoValidation(IProdutoRepository produtoRepository)
        {
            // The two uniqueness specifications receive the repository passed to this constructor.
            // The IRPJ specification needs none.
            var referenciaUnicaSpec = new ProdutoPodePossuirReferenciaUnicaSpecification(produtoRepository);
            var codigoBarrasUnicoSpec = new ProdutoDevePossuirCodigoBarrasUnicoSpecification(produtoRepository);
            var irpjSpec = new ProdutoDevePossuirIRPJValidoSpecification();

            Add("referenciaValidaEUnica", new Rule<Produto>(referenciaUnicaSpec, "Refêrencia maior que 20 caracteres ou já está cadastrada !"));
            Add("codigoBarrasUnico", new Rule<Produto>(codigoBarrasUnicoSpec, "Código Barras já está cadastrado !"));
            Add("irpjValido", new Rule<Produto>(irpjSpec, "IRPJ inválido !"));
        }
    }
}
