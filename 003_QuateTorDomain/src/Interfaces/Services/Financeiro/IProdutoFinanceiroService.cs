/*
 * Declares Produto reads by code or as a list, a void DefinirEmpresa that takes an Empresa, and a
 * parameterless void ExecutarProcedureCorrigeProdutoEmbalagens.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Produtos;

using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Financeiro
{
    public interface IProdutoFinanceiroService
    {
        IEnumerable<Produto> ObterTodos();

        Produto ObterPorCodigo(string codigo);

        void DefinirEmpresa(Empresa empresa);

        void ExecutarProcedureCorrigeProdutoEmbalagens();
    }
}
