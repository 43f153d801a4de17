/*
 * Municipality data: an import from an xlsx file plus lookups by IBGE code, by state or in full,
 * all forwarded to the injected repository.
 */
using QuateTor.Domain.Entities.Enderecos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Domain.Interfaces.Services.Geral;
using System.Collections.Generic;

namespace QuateTor.Domain.Services.Geral
{
    public class MunicipioService : IMunicipioService
    {
        private readonly IMunicipioRepository _municipioRepository;

        public MunicipioService(IMunicipioRepository municipioRepository)
        {
            _municipioRepository = municipioRepository;
        }

        /// <summary>
        /// Returns void, so the outcome of the read is known only through the repository's own
        /// effects or an exception.
        /// </summary>
        public void LerArquivoXlsx(string arquivo)
        {
            _municipioRepository.LerArquivoXlsx(arquivo);
        }

        public Municipio ObterPorCodigoIBGE(string codigoIBGE)
        {
            return _municipioRepository.ObterPorCodigoIBGE(codigoIBGE);
        }


        /// <summary>
        /// Filters by an EnumEstadoSiglaUf value, not by free-text state input.
        /// </summary>
        public IEnumerable<Municipio> ObterPorUF(EnumEstadoSiglaUf uf)
        {
            return _municipioRepository.ObterPorUF(uf);
        }

        public IEnumerable<Municipio> ObterTodos()
        {
            return _municipioRepository.ObterTodos();
        }
    }
}
