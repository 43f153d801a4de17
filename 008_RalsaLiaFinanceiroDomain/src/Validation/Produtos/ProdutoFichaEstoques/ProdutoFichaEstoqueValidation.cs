/*
 * Gathers the checks on a stock-ledger entry that need no repository. The company, product and
 * product group ids must be positive. The record type, entry/exit type and origin values must
 * parse back as their enum types. No rule queries a repository, so this validator can run before
 * the lookups done by the inclusion validator.
 */
using RalsaLia.Financeiro.Domain.Domain.Produtos;
using DomainValidation.Validation;
using RalsaLia.Financeiro.Domain.Specification.Produtos.ProdutoFichaEstoques;
using DomainValidation.Interfaces.Validation;
using RalsaLia.Financeiro.Domain.Specification.Usuarios;

namespace RalsaLia.Financeiro.Domain.Validation.Produtos.ProdutoFichaEstoques
{
    public class ProdutoFichaEstoqueValidation : Validator<ProdutoFichaEstoque>
    {
        public ProdutoFichaEstoqueValidation()
        {
            // The id checks only reject zero or negative values. Whether the ids point at stored
            // rows is left to ProdutoFichaEstoqueAptoParaInclusaoValidation.
            var empresaIdMaiorQueZero = new ProdutoFichaEstoqueDevePossuirEmpresaIdMaiorQueZero();
            var produtoIdMaiorQueZeroSpecification = new ProdutoFichaEstoqueDevePossuirProdutoIdMaiorQueZeroSpecification();
            var produtoGrupoIdMaiorQueZeroSpecification = new ProdutoFichaEstoqueDevePossuirProdutoGrupoIdMaiorQueZeroSpecification();
            // These three checks round-trip each value through ToString and Enum.TryParse. Any
            // value whose text parses back, including text that is a plain number, passes.
            var tipoRegistroValido = new ProdutoFichaEstoqueDevePossuirTipoRegistroValidoSpecification();
            var tipoEntradaSaidaValido = new ProdutoFichaEstoqueDevePossuirTipoEntradaSaidaValidoSpecification();
            var origemRegistroValido = new ProdutoFichaEstoqueDevePossuirOrigemReistroValidaSpecification();

            // Six rules are registered, one per specification above, each under a key named after
            // it, so several failures can be reported together.
            Add("empresaIdMaiorQueZero", new Rule<ProdutoFichaEstoque>(empresaIdMaiorQueZero, "Empresa inválida !"));
            Add("produtoIdMaiorQueZero", new Rule<ProdutoFichaEstoque>(produtoIdMaiorQueZeroSpecification, "Produto inválido !"));
            Add("produtoGrupoIdMaiorQueZero", new Rule<ProdutoFichaEstoque>(produtoGrupoIdMaiorQueZeroSpecification, "Produto Grupo inválido !"));
            Add("tipoRegistroValido", new Rule<ProdutoFichaEstoque>(tipoRegistroValido, "Tipo Registro inválido !"));
            Add("tipoEntradaSaidaValido", new Rule<ProdutoFichaEstoque>(tipoEntradaSaidaValido, "Tipo entrada e saida inválido !"));
            Add("origemRegistroValido", new Rule<ProdutoFichaEstoque>(origemRegistroValido, "Origem do registro inválida !"));
        }
    }
}
