using DomainValidation.Validation;
using QuateTor.Domain.Entities.Configuracoes;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.Validation;
using QuateTor.Domain.Validation.Clientes;
using QuateTor.Domain.Validation.Configuracoes;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.Services.Pdvs
{
    public class PdvConfiguracaoService : IPdvConfiguracaoService
    {
        private readonly IPdvConfiguracaoRepository _pdvConfiguracaoRepository;
        private readonly IPdvConfiguracaoCampoRepository _pdvConfiguracaoCampoRepository;
        private readonly IEmpresaRepository _empresaRepository;

        public PdvConfiguracaoService(IPdvConfiguracaoRepository pdvConfiguracaoRepository,
            IPdvConfiguracaoCampoRepository pdvConfiguracaoCampoRepository, 
            IEmpresaRepository empresaRepository)
        {
            _pdvConfiguracaoRepository = pdvConfiguracaoRepository;
            _pdvConfiguracaoCampoRepository = pdvConfiguracaoCampoRepository;
            _empresaRepository = empresaRepository;
        }

        PdvConfiguracao IPdvConfiguracaoService.ObterPorPdvConfiguracaoCampoId(int pdvConfiguracaoCampoId, int empresaId)
        {
            // Picks from the per-field current list; entries there may be null when the company
            // has no value for a field, and those nulls are skipped by the predicate.
            return ObterTodosAtuaisPorEmpresaId(empresaId).LastOrDefault(x => x != null && x.PdvConfiguracaoCampoId == pdvConfiguracaoCampoId);
        }

        /// <summary>
        ///     Alterar um PDV configuração.
        /// </summary>
        /// <param name="pdvConfiguracao">Configuração a ser alterada.</param>
        /// <returns>Retorna o objeto que foi alterado.</returns>
        public PdvConfiguracao Alterar(PdvConfiguracao pdvConfiguracao)
        {
            // The validation result is stored on the entity, so the caller reads errors from the
            // returned object and nothing is thrown.
            pdvConfiguracao.ValidationResult = new PdvConfiguracaoAptaParaAlterarValidation(_empresaRepository, _pdvConfiguracaoRepository).Validate(pdvConfiguracao);
            // The repository is called only when validation passes; otherwise the entity comes
            // back unsaved with its errors attached.
            if (pdvConfiguracao.ValidationResult.IsValid)
                _pdvConfiguracaoRepository.Alterar(pdvConfiguracao);
            return pdvConfiguracao;
        }

        /// <summary>
        /// Obtém todas as configurações.
        /// </summary>
        /// <returns>Retorna todas as configurações das suas respectivas empresas</returns>
        public IEnumerable<PdvConfiguracao> ObterTodos()
        {
            return _pdvConfiguracaoRepository.ObterTodos();
        }

        /// <summary>
        /// Pegar todos as configurações atuais por Empresa Id.
        /// </summary>
        /// <param name="empresaId">Empresa Id para pegar suas configurações.</param>
        /// <returns>Retorna atuais configurações atuais da Empresa Id informado.</returns>
        public IEnumerable<PdvConfiguracao> ObterTodosAtuaisPorEmpresaId(int empresaId)
        {
            // Builds one entry per configuration field, in field order.
            IEnumerable<PdvConfiguracaoCampo> pdvConfiguracaoCampos = _pdvConfiguracaoCampoRepository.ObterTodos();
            IEnumerable<PdvConfiguracao> pdvConfiguracoes = ObterTodos();

            var listaConfiguracoesAtuais = new List<PdvConfiguracao>();
            foreach (PdvConfiguracaoCampo configCampo in pdvConfiguracaoCampos)
            {
                // Sorting by id and taking the last match keeps the newest row per field. For
                // example, rows 3 and 9 for the same field and company give row 9. When there is
                // no match the list gets a null entry at that position.
                listaConfiguracoesAtuais.Add(pdvConfiguracoes.OrderBy(x => x.PdvConfiguracaoId).LastOrDefault(x =>
                    x.PdvConfiguracaoCampoId == configCampo.PdvConfiguracaoCampoId &&
                    x.EmpresaId == empresaId));
            }
            return listaConfiguracoesAtuais;
        }

        /// <summary>
        /// Incluir todas as configurações por Empresa Id.
        /// </summary>
        /// <param name="empresaId">Empresa a qual se deseja inserir suas configurações.</param>
        public void IncluirTodosConfiguracoesPorEmpresa(int empresaId)
        {
            // Uses the company of the first stored configuration as the template. This throws when
            // there are no configurations at all.
            int empresaIdConfiguracao = ObterTodos().FirstOrDefault().EmpresaId;
            var pdvConfiguracoes = ObterTodosAtuaisPorEmpresaId(empresaIdConfiguracao);
            // Any null entries from the current-configuration list are filtered out before the
            // copy loop.
            foreach (PdvConfiguracao config in pdvConfiguracoes.Where(x => x != null))
            {
                // Copies only the values; the id is left unset so each copy is inserted as a new
                // row for the target company.
                var pdvConfiguracao = new PdvConfiguracao
                {
                    PdvConfiguracaoCampoId = config.PdvConfiguracaoCampoId,
                    EmpresaId = empresaId,
                    CampoString = config.CampoString,
                    CampoNumerico = config.CampoNumerico,
                    Observacao = config.Observacao
                };
                Incluir(pdvConfiguracao);
            }
        }

        /// <summary>
        ///     Incluir um PDV configuração.
        /// </summary>
        /// <param name="pdvConfiguracao">Configuração a ser incluida.</param>
        public void Incluir(PdvConfiguracao pdvConfiguracao)
        {
            _pdvConfiguracaoRepository.Incluir(pdvConfiguracao);
        }
    }
}
