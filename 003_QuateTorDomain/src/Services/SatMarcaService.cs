/*
 * Stores and reads SatMarca records. Salvar chooses between insert and update by id, and the other
 * members forward to ISatMarcaRepository.
 */
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Interfaces.Repositories.Sats;
using QuateTor.Domain.Interfaces.Services.Sats;
using System.Collections.Generic;

namespace QuateTor.Domain.Services
{
    public class SatMarcaService : ISatMarcaService
    {
        private readonly ISatMarcaRepository _satMarcaRepository;

        public SatMarcaService(ISatMarcaRepository satMarcaRepository)
        {
            _satMarcaRepository = satMarcaRepository;
        }


        /// <summary>
        /// A positive SatMarcaId updates; otherwise the record is inserted. There is no validation,
        /// and the repository's result is not passed back to the caller.
        /// </summary>
        public void Salvar(SatMarca satMarca)
        {
            if (satMarca.SatMarcaId > 0)
            {
                _satMarcaRepository.Alterar(satMarca);
            }
            else
            {
                _satMarcaRepository.Incluir(satMarca);
            }
        }

        public void Excluir(int satMarcaId)
        {
            _satMarcaRepository.Excluir(satMarcaId);
        }

        public SatMarca ObterPorId(int satMarcaId)
        {
            return _satMarcaRepository.ObterPorId(satMarcaId);
        }

        public IEnumerable<SatMarca> ObterTodos()
        {
            return _satMarcaRepository.ObterTodos();
        }
    }
}
