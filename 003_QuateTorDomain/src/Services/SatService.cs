/*
 * Stores and reads Sat records. Salvar validates first and then chooses insert or update by id;
 * the rest, including the table-existence check, forwards to ISatRepository.
 */
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Interfaces.Repositories.Sats;
using QuateTor.Domain.Interfaces.Services.Sats;
using System.Collections.Generic;

namespace QuateTor.Domain.Services
{
    public class SatService : ISatService
    {
        private readonly ISatRepository _satRepository;

        public SatService(ISatRepository satRepository)
        {
            _satRepository = satRepository;
        }

        /// <summary>
        /// An invalid Sat is returned untouched and unsaved. Otherwise a positive SatId updates and
        /// returns the same instance, while zero or less inserts and returns the repository's
        /// instance.
        /// </summary>
        public Sat Salvar(Sat sat)
        {
            if (!sat.IsValid())
            {
                return sat;
            }

            if (sat.SatId > 0)
            {
                _satRepository.Alterar(sat);
            }
            else
            {
                sat = _satRepository.Incluir(sat);
            }

            return sat;
        }

        public void Excluir(int satId)
        {
            _satRepository.Excluir(satId);
        }

        public Sat ObterPorId(int satId)
        {
            return _satRepository.ObterPorId(satId);
        }

        public IEnumerable<Sat> ObterTodos()
        {
            return _satRepository.ObterTodos();
        }

        public bool VerificarExistenciaTabelaSat()
        {
            return _satRepository.VerificarExistenciaTabelaSat();
        }        
    }
}
