/*
 * Financial-side product reads: list all products or find one by string code, plus a company
 * setter and a packaging procedure call.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Produtos;

namespace QuateTor.Domain.Interfaces.Repositories.Financeiro
{
    public interface IProdutoFinanceiroRepository
    {
        /// <summary>
        /// Obter todos os produtos
        /// </summary>
        IEnumerable<Produto> ObterTodos();

        Produto ObterPorCodigo(string codigo);

        void DefinirEmpresa(Empresa empresa);

        void ExecutarProcedureCorrigeProdutoEmbalagens();
    }
}
