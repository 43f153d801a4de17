/*
 * Manages Empresa records through IEmpresaRepository and ties company creation to point-of-sale
 * setup. A newly inserted company with a positive id gets its full set of PDV configurations
 * created through IPdvConfiguracaoService. The other members forward to the repository, apart from
 * the guard in DefinirZenrorenIdEClienteId.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.Services
{
    public class EmpresaService : IEmpresaService
    {
        private readonly IEmpresaRepository _empresaRepository;
        private readonly IPdvConfiguracaoService _pdvConfiguracaoService;

        public EmpresaService(IEmpresaRepository empresaRepository, IPdvConfiguracaoService pdvConfiguracaoService)
        {
            _empresaRepository = empresaRepository;
            _pdvConfiguracaoService = pdvConfiguracaoService;
        }

        public void Alterar(Empresa empresa)
        {
            _empresaRepository.Alterar(empresa);
        }

        /// <summary>
        /// A zero zenrorenId or clienteId makes this a no-op. Otherwise at least one company must
        /// already exist, although the update targets empresaId, not the company that was found.
        /// </summary>
        public void DefinirZenrorenIdEClienteId(int empresaId, int zenrorenId, int clienteId)
        {
            if (zenrorenId == 0 || clienteId ==0)
            {
                return;
            }

            // Loads the full company list only to test that it is non-empty; the first element is
            // not used afterwards.
            var empresa = _empresaRepository.ObterTodos().FirstOrDefault();
            if (empresa == null)
            {
                throw new Exception("É necessário cadastrar uma empresa!");
            }

            _empresaRepository.DefinirZenrorenIdEClienteId(empresaId, zenrorenId, clienteId);
        }

        /// <summary>
        /// Forwards the SEFAZ transmission type for one company to the repository without checking
        /// that the company exists.
        /// </summary>
        public void DefinirTipoTransmissao(int empresaId, EnumTipoTransmissaoSefaz tipoTransmissaoSefaz)
        {
            _empresaRepository.DefinirTipoTransmissaoSefaz(empresaId, tipoTransmissaoSefaz);
        }

        public void Excluir(int empresaId)
        {
            _empresaRepository.Excluir(empresaId);
        }

        public Empresa Incluir(Empresa empresa)
        {
            if (!empresa.IsValid())
            {
                return empresa;
            }

            empresa = _empresaRepository.Incluir(empresa);

            // The configurations need the generated id, so they are created only after the insert
            // returns. An invalid company returns before either step, and an insert that yields an
            // id of zero or less skips the configuration step.
            if (empresa.EmpresaId > 0)
            {
                _pdvConfiguracaoService.IncluirTodosConfiguracoesPorEmpresa(empresa.EmpresaId);
            }

            return empresa;
        }

        public Empresa ObterPorCodigo(string codigo)
        {
            return _empresaRepository.ObterPorCodigo(codigo);
        }

        public Empresa ObterPorId(int empresaId)
        {
            return _empresaRepository.ObterPorId(empresaId);
        }

        public IEnumerable<Empresa> ObterTodos()
        {
            return _empresaRepository.ObterTodos();
        }
    }
}
