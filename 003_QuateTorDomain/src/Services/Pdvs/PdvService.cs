/*
 * Manages point-of-sale terminal records through one repository. Inclusion runs PdvValidation,
 * which also uses the repository, and stores the terminal only when that passes. Change, delete
 * and read calls forward without checks.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.Validation.Pdvs;
using System.Collections.Generic;

namespace QuateTor.Domain.Services.Pdvs
{
    public class PdvService : IPdvService
    {
        private readonly IPdvRepository _pdvRepository;

        public PdvService(IPdvRepository pdvRepository)
        {
            _pdvRepository = pdvRepository;
        }

        public Pdv Incluir(Pdv pdv)
        {
            // The validation result is attached to the object either way, so callers check
            // pdv.ValidationResult to know whether it was stored.
            ValidationResult validationResult = new PdvValidation(_pdvRepository).Validate(pdv);
            pdv.ValidationResult = validationResult;
            if (validationResult.IsValid)
            {
                _pdvRepository.Incluir(pdv);
            }
            // The repository's own return value is not used, so the caller gets the same object it
            // passed in.
            return pdv;
        }

        public void Alterar(Pdv pdv)
        {
            // No validation runs on change, unlike on inclusion.
            _pdvRepository.Alterar(pdv);
        }

        public void Excluir(int pdvId)
        {
            _pdvRepository.Excluir(pdvId);
        }

        public Pdv ObterPorId(int pdvId)
        {
            return _pdvRepository.ObterPorId(pdvId);
        }

        public IEnumerable<Pdv> ObterTodos()
        {
            return _pdvRepository.ObterTodos();
        }

        /// <summary>
        /// Reports whether the terminal table exists, as answered by the repository.
        /// </summary>
        public bool VerificarExistenciaTabelaPdv()
        {
            return _pdvRepository.VerificarExistenciaTabelaPdv();
        }
    }
}
