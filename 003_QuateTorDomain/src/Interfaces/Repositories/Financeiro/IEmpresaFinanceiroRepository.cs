using System.Collections.Generic;
using QuateTor.Domain.Entities.Empresas;

namespace QuateTor.Domain.Interfaces.Repositories.Financeiro
{
    /// <summary>
    /// Reads companies from the finance system. A company can be found by id or by CNPJ.
    /// </summary>
    public interface IEmpresaFinanceiroRepository
    {
        /// <summary>
        /// Obter pelo ID
        /// </summary>
        Empresa ObterPorId(int empresaId);

        /// <summary>
        /// Obter <see cref="Empresa"/> pelo cnpj
        /// </summary>
        Empresa ObterPorCnpj(string cnpj);

        /// <summary>
        /// Obter todas
        /// </summary>
        IEnumerable<Empresa> ObterTodos();
    }
}
