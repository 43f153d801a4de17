/*
 * Builds the product validator for a company, choosing rules by the company's tax regime. Under
 * RegimeNormal it registers seven tax rules on PIS/COFINS rates, ICMS reduction, ICMS CST and
 * rate, and PIS/COFINS CST. Under any other regime it registers only the CSOSN rule. Nine rules on
 * barcode, NCM, packaging, description, origin, unit of measure and CEST are then added whatever
 * the regime. The company is read only in this constructor and is handed to the NCM and CEST
 * specifications.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Specification.Produtos;

namespace QuateTor.Domain.Validation.Produtos
{
    public class ProdutoValidation : Validator<QuateTor.Domain.Entities.Produtos.Produto>
    {
        /// <summary>
        /// empresa and its Configuracao must be non-null, because the regime is read before any
        /// rule is built.
        /// </summary>
        public ProdutoValidation(Empresa empresa)
        {
            // Only RegimeNormal takes this branch; SimplesNacional and any other enum value get
            // the CSOSN rule instead.
            if (empresa.Configuracao.RegimeTributario == EnumRegimeTributario.RegimeNormal)
            {
                // These four specifications take the regime as an argument. Inside this branch
                // that value is always RegimeNormal.
                var produtoDevePossuirAliquotaPisCofinsRealValidaSpeficacation = new ProdutoDevePossuirAliquotaPisCofinsRealValidaSpeficacation(empresa.Configuracao.RegimeTributario);
                var produtoDeveAliquotaPisCofinsValidaSpecification = new ProdutoDeveAliquotaPisCofinsValidaSpecification(empresa.Configuracao.RegimeTributario);
                var produtoDevePossuirReducaoIcmsPercentualValidaSpecification = new ProdutoDevePossuirReducaoIcmsPercentualValidaSpecification(empresa.Configuracao.RegimeTributario);
                var produtoDevePossuirReducaoIcmsValidaSpecification = new ProdutoDevePossuirReducaoIcmsValidaSpecification(empresa.Configuracao.RegimeTributario);

                Add("aliquotaPisCofinsRealValida", new Rule<QuateTor.Domain.Entities.Produtos.Produto>(produtoDevePossuirAliquotaPisCofinsRealValidaSpeficacation, "Aliquota PIS COFINS Real inválida!"));
                Add("aliquotaPisCofinsValida", new Rule<QuateTor.Domain.Entities.Produtos.Produto>(produtoDeveAliquotaPisCofinsValidaSpecification, "Aliquota PIS COFINS inválida!"));
                Add("reducaoIcmsPercentualValido", new Rule<QuateTor.Domain.Entities.Produtos.Produto>(produtoDevePossuirReducaoIcmsPercentualValidaSpecification, "Redução ICMS Percentual inválida!"));
                Add("reducaoIcmsValida", new Rule<QuateTor.Domain.Entities.Produtos.Produto>(produtoDevePossuirReducaoIcmsValidaSpecification, "Redução ICMS inválida!"));

                // Unlike the four above, these three specifications take no constructor arguments.
                var produtoDevePossuirCstIcmsValido = new ProdutoDevePossuirCstIcmsValidoSpecification();
                var produtoDevePossuirAliquotaPisValida = new ProdutoDevePossuirAliquotaPisValidaSpecification();
                var produtoDevePossuirCstPisCofinsValido = new ProdutoDevePossuirCstPisCofinsValidoSpecification();

                Add("cstIcmsValido", new Rule<QuateTor.Domain.Entities.Produtos.Produto>(produtoDevePossuirCstIcmsValido, "CST ICMS inválido!"));
                Add("aliquotaIcmsValida", new Rule<QuateTor.Domain.Entities.Produtos.Produto>(produtoDevePossuirAliquotaPisValida, "Aliquota ICMS inválida!"));
                Add("cstPisCofinsValido", new Rule<QuateTor.Domain.Entities.Produtos.Produto>(produtoDevePossuirCstPisCofinsValido, "CST PIS COFINS inválido!"));
            }
            else
            {
                // Outside RegimeNormal no CST, ICMS or PIS/COFINS rate rule is registered; the
                // CSOSN is the only regime-specific check.
                var produtoDevePossuirCsosnValidoSpecification = new ProdutoDevePossuirCsosnValidoSpecification();
                Add("csosnValido", new Rule<QuateTor.Domain.Entities.Produtos.Produto>(produtoDevePossuirCsosnValidoSpecification, "Csosn inválido!"));
            }

            // The common rules follow, and none of their keys repeats a key registered in either
            // branch above.
            var produtoPodePossuirCodigoBarrasComQuantidadeCaracteresValidaSpecification = new ProdutoPodePossuirCodigoBarrasComQuantidadeCaracteresValidaSpecification();
            var produtoPodePossuirCodigoBarrasComApenasNumeroSpcification = new ProdutoPodePossuirCodigoBarrasComApenasNumeroSpcification();
            var produtoPodePossuirCodigoBarrasValidoSpecification = new ProdutoPodePossuirCodigoBarrasValidoSpecification();
            var produtoDevePossuirEmbalagemIdMaiorQueZeroSpcification = new ProdutoDevePossuirEmbalagemIdMaiorQueZeroSpcification();
            var produtoDevePossuirDescricaoValidaSpecification = new ProdutoDevePossuirDescricaoValidaSpecification();
            // NCM and CEST are the only common specifications built with the company itself rather
            // than with no arguments.
            var produtoDevePossuirNcmValidoSpecification = new ProdutoDevePossuirNcmValidoSpecification(empresa);
            var produtoDevePossuirOrigemValidaSpecification = new ProdutoDevePossuirOrigemValidaSpecification();
            var produtoDevePossuirUnidadeMedidaValidaSpecification = new ProdutoDevePossuirUnidadeMedidaValidaSpecification();
            var produtoPodePossuirCestValidoSpecification = new ProdutoPodePossuirCestValidoSpecification(empresa);

            // Registration order differs from creation order: the three barcode rules come first,
            // and NCM is registered before packaging even though it is created after it.
            Add("codigoBarrasQuantidadeCaracteresValido", new Rule<QuateTor.Domain.Entities.Produtos.Produto>(produtoPodePossuirCodigoBarrasComQuantidadeCaracteresValidaSpecification, "Quantidade de Caracteres no Código Barras inválida!"));
            Add("codigoBarrasDeveConterApenasNumeros", new Rule<QuateTor.Domain.Entities.Produtos.Produto>(produtoPodePossuirCodigoBarrasComApenasNumeroSpcification, "(GTIN) Código Barras Deve Conter Apenas Números!"));
            Add("codigoBarrasValido", new Rule<QuateTor.Domain.Entities.Produtos.Produto>(produtoPodePossuirCodigoBarrasValidoSpecification, "(GTIN) Código Barras Inválido!"));
            Add("ncmValidation", new Rule<QuateTor.Domain.Entities.Produtos.Produto>(produtoDevePossuirNcmValidoSpecification, "NCM Inválido !"));
            Add("embalagemIdMaiorZero", new Rule<QuateTor.Domain.Entities.Produtos.Produto>(produtoDevePossuirEmbalagemIdMaiorQueZeroSpcification, "Embalagem do Produto inválida!"));
            Add("descricaoValida", new Rule<QuateTor.Domain.Entities.Produtos.Produto>(produtoDevePossuirDescricaoValidaSpecification, "Descricao inválida!"));
            Add("origemValidation", new Rule<QuateTor.Domain.Entities.Produtos.Produto>(produtoDevePossuirOrigemValidaSpecification, "Origem inválida!"));
            Add("unidadeMedidaValida", new Rule<QuateTor.Domain.Entities.Produtos.Produto>(produtoDevePossuirUnidadeMedidaValidaSpecification, "Unidade Medida inválida!"));
            Add("cestValidation", new Rule<QuateTor.Domain.Entities.Produtos.Produto>(produtoPodePossuirCestValidoSpecification, "CEST Inválido !"));
        }
    }
}
