/*
 * Handles operator records and login. Plain CRUD goes straight to IOperadorRepository. Logar also
 * reloads the operator's company through IEmpresaService, and LogarSupervisor admits only
 * supervisor or manager roles. PrecisaImportarOperadoresDoFinanceiro compares an external operator
 * list with the active local ones to decide whether an import is needed.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.Services
{
    public class OperadorService : IOperadorService
    {
        private readonly IOperadorRepository _operadorRepository;
        private readonly IEmpresaService _empresaService;

        public OperadorService(IOperadorRepository funcionarioRepository, IEmpresaService empresaService)
        {
            _operadorRepository = funcionarioRepository;
            _empresaService = empresaService;
        }

        /// <summary>
        /// An invalid operator is ignored without error or return value; Alterar below performs no
        /// such check.
        /// </summary>
        public void Incluir(Operador operador)
        {
            if (operador.IsValid())
            {
                _operadorRepository.Incluir(operador);
            }
        }

        public void Alterar(Operador operador)
        {
            _operadorRepository.Alterar(operador);
        }

        public void Excluir(int operadorId)
        {
            _operadorRepository.Excluir(operadorId);
        }

        public void ExcluirTodos()
        {
            _operadorRepository.ExcluirTodos();
        }

        public Operador ObterPorCodigo(string codigo, int empresaId)
        {
            return _operadorRepository.ObterPorCodigo(codigo, empresaId);
        }

        public Operador ObterPorId(int operadorId)
        {
            return _operadorRepository.ObterPorId(operadorId);
        }

        public IEnumerable<Operador> ObterTodos()
        {
            return _operadorRepository.ObterTodos();
        }

        public Operador Logar(string login, string senha)
        {
            Operador opFuncionario = _operadorRepository.Logar(login, senha);
            if (opFuncionario == null)
            {
                return null;
            }

            // The repository result must carry an Empresa with its EmpresaId set. That partial
            // object is replaced by the complete company loaded by id.
            opFuncionario.Empresa = _empresaService.ObterPorId(opFuncionario.Empresa.EmpresaId);

            return opFuncionario;
        }

        /// <summary>
        /// Returns null for a failed login, a non-positive OperadorId, or any type other than
        /// Supervisor or Gerente. Unlike Logar, this does not reload the company.
        /// </summary>
        public Operador LogarSupervisor(string login, string senha)
        {
            var operador = _operadorRepository.Logar(login, senha);
            if (operador == null)
            {

                return null;
            }

            if (operador.OperadorId <= 0)
            {
                return null;
            }

            if (operador.TipoOperador != EnumTipoOperador.Supervisor &&
                operador.TipoOperador != EnumTipoOperador.Gerente)
            {
                return null;
            }

            return operador;
        }

        public IEnumerable<Operador> ObterPorNome(string nome, int empresaId)
        {
            return _operadorRepository.ObterPorNome(nome, empresaId);
        }

        public IEnumerable<Operador> ObterTodosPorEmpresa(int empresaId)
        {
            return _operadorRepository.ObterTodosPorEmpresa(empresaId);
        }


        /// <summary>
        /// Returns the whole incoming list when its count differs from the number of active local
        /// operators, or when any incoming Codigo has no active local match; otherwise it returns
        /// an empty list. For example, local active codes A, B, C against incoming A, B, D returns
        /// all three incoming operators, while incoming A, B, C returns none. Inactive local
        /// operators are left out before comparing.
        /// </summary>
        public IEnumerable<Operador> PrecisaImportarOperadoresDoFinanceiro(IEnumerable<Operador> operadoresFinanceiro)
        {
            List<Operador> listaDePontoVenda = ObterTodos().ToList().FindAll(x => x.Ativo == true);
            if (operadoresFinanceiro.Count() != listaDePontoVenda.Count())
            {
                return operadoresFinanceiro;
            }

            foreach (var funcionario in operadoresFinanceiro)
            {
                if (listaDePontoVenda.FirstOrDefault(x => x.Codigo == funcionario.Codigo) == null)
                {
                    return operadoresFinanceiro;
                }
            }

            return new List<Operador>();
        }
    }
}
