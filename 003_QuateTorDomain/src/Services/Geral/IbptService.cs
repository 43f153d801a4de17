/*
 * Keeps the stored Ibpt table in step with new data and answers lookups by id, code, code plus
 * exception, or in full. AtualizarTabelaIbpt reloads the table only when
 * VerificarSePodeSerAtualizadoPelaVersao finds that the incoming version differs from the one on
 * the first stored row.
 */
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Domain.Interfaces.Services.Geral;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.Services.Geral
{
    public class IbptService : IIbptService
    {
        private readonly IIbptRepository _ncmIbptRepository;

        public IbptService(IIbptRepository ncmIbptRepository)
        {
            _ncmIbptRepository = ncmIbptRepository;
        }

        public void AtualizarTabelaIbpt(IEnumerable<Ibpt> ncmIbpts)
        {
            // Empty input returns before the version check, so an empty feed never clears the
            // table.
            if (ncmIbpts.Count() == 0)
                return;

            // Only the first incoming row's Versao is compared, so the whole batch is treated as
            // one version.
            if (VerificarSePodeSerAtualizadoPelaVersao(ncmIbpts.FirstOrDefault().Versao))
            {
                _ncmIbptRepository.ExcluirTodos();

                // The insert runs only together with the delete, so loading the same version twice
                // leaves the stored rows as they are.
                _ncmIbptRepository.IncluirMuitos(ncmIbpts);
            }
        }

        public Ibpt ObterPorId(int ncmIbptId)
        {
            return _ncmIbptRepository.ObterPorId(ncmIbptId);
        }

        public IEnumerable<Ibpt> ObterPorCodigo(string codigo)
        {
            return _ncmIbptRepository.ObterPorCodigo(codigo);
        }

        public Ibpt ObterPorCodigoEExcecao(string codigo, string excecao)
        {
            return _ncmIbptRepository.ObterPorCodigoEExcecao(codigo, excecao);
        }

        public IEnumerable<Ibpt> ObterTodos()
        {
            return _ncmIbptRepository.ObterTodos();
        }

        public bool VerificarSePodeSerAtualizadoPelaVersao(string novaVersao)
        {
            // Caso não existe nenhum registro na base pode realizar a carga da nova tabela
            var primeiroRegistro = ObterTodos().FirstOrDefault();
            if (primeiroRegistro == null)
                return true;

            // Example: stored Versao "A" with new "B" returns true and the table is reloaded; new
            // "A" returns false. The comparison is ordinal and case-sensitive.
            return !primeiroRegistro.Versao.Equals(novaVersao);
        }
    }
}
