/*
 * Read-side facade over IFuncionarioVendedorService that returns FuncionarioVendedorModel objects.
 * AutoMapper's static Mapper builds them from the domain FuncionarioVendedor results, and Dispose
 * disposes the injected service.
 */
using RalsaLia.Financeiro.Applications.Interfaces.Funcionarios;
using RalsaLia.Financeiro.Applications.Models.Funcionarios;
using RalsaLia.Financeiro.Domain.Domain.Funcionarios;
using RalsaLia.Financeiro.Domain.Interfaces.Services.Funcionarios;
using AutoMapper;
using System;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Applications.Services.Funcionarios
{
    public class FuncionarioVendedorAppService : IFuncionarioVendedorAppService, IDisposable
    {
        private readonly IFuncionarioVendedorService _funcionarioVendedorService;

        public FuncionarioVendedorAppService(IFuncionarioVendedorService funcionarioVendedorService)
        {
            _funcionarioVendedorService = funcionarioVendedorService;
        }

        /// <summary>
        /// Looks up by codigo alone, with no empresaId, unlike ObterPorId.
        /// </summary>
        public FuncionarioVendedorModel ObterPorCodigo(int codigo)
        {
            return Mapper.Map<FuncionarioVendedor, FuncionarioVendedorModel>(_funcionarioVendedorService.ObterPorCodigo(codigo));
        }

        /// <summary>
        /// Argument order is empresaId first, then funcionarioVendedorId, the reverse of
        /// BancoContaAppService and CartaoAppService. Swapping them still compiles because both are
        /// int.
        /// </summary>
        public FuncionarioVendedorModel ObterPorId(int empresaId, int funcionarioVendedorId)
        {
            return Mapper.Map<FuncionarioVendedor, FuncionarioVendedorModel>(_funcionarioVendedorService.ObterPorId(empresaId, funcionarioVendedorId));
        }

        public IEnumerable<FuncionarioVendedorModel> ObterTodas()
        {
            return Mapper.Map<IEnumerable<FuncionarioVendedor>, IEnumerable<FuncionarioVendedorModel>>(_funcionarioVendedorService.ObterTodas());
        }

        public void Dispose()
        {
            _funcionarioVendedorService.Dispose();
        }
    }
}
