/*
 * Reads products from the financial side by code or as a full list, and forwards two commands:
 * DefinirEmpresa hands a company to the repository and ExecutarProcedureCorrigeProdutoEmbalagens
 * runs a stored procedure through it. The service keeps no state of its own beyond the injected
 * repository.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Interfaces.Repositories.Financeiro;
using QuateTor.Domain.Interfaces.Services.Financeiro;
using System.Collections.Generic;

namespace QuateTor.Domain.Services.Financeiro
{
    public class ProdutoFinanceiroService : IProdutoFinanceiroService
    {
        private readonly IProdutoFinanceiroRepository _produtoFinanceiroRepository;

        public ProdutoFinanceiroService(IProdutoFinanceiroRepository produtoFinanceiroRepository)
        {
            _produtoFinanceiroRepository = produtoFinanceiroRepository;
        }

        /// <summary>
        /// Products are looked up by a string code, not an int id, passed unchanged.
        /// </summary>
        public Produto ObterPorCodigo(string codigo)
        {
            return _produtoFinanceiroRepository.ObterPorCodigo(codigo);
        }

        public IEnumerable<Produto> ObterTodos()
        {
            return _produtoFinanceiroRepository.ObterTodos();
        }

        public void DefinirEmpresa(Empresa empresa)
        {
            _produtoFinanceiroRepository.DefinirEmpresa(empresa);
        }

        public void ExecutarProcedureCorrigeProdutoEmbalagens()
        {
            _produtoFinanceiroRepository.ExecutarProcedureCorrigeProdutoEmbalagens();
        }

    }
}
