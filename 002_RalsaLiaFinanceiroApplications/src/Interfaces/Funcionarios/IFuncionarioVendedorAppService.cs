/*
 * Declares reads of FuncionarioVendedorModel by id, by codigo, or all of them.
 */
using RalsaLia.Financeiro.Applications.Models.Funcionarios;

using System;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Applications.Interfaces.Funcionarios
{
    public interface IFuncionarioVendedorAppService : IDisposable
    {
        /// <summary>
        /// Here empresaId comes first, before funcionarioVendedorId, which is the reverse of the
        /// order in IBancoContaAppService and ICartaoAppService. Both are int, so swapped arguments
        /// still compile.
        /// </summary>
        FuncionarioVendedorModel ObterPorId(int empresaId, int funcionarioVendedorId);
        FuncionarioVendedorModel ObterPorCodigo(int codigo);

        IEnumerable<FuncionarioVendedorModel> ObterTodas();
    }
}
