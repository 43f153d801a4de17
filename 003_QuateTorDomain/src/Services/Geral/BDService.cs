/*
 * Saves and reads database connection settings per system type through the injected repository;
 * Salvar is the one method with logic, normalizing the entity and then choosing update or insert.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Geral.BancoDados;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Domain.Interfaces.Services.Geral;

namespace QuateTor.Domain.Services.Geral
{
    public class BDService : IBDService
    {
        private readonly IBDRepository _bdRepository;

        public BDService(IBDRepository bdRepository)
        {
            _bdRepository = bdRepository;
        }

        public void Salvar(BD bd)
        {
            // A non-remote database needs no data source, so DataSource is blanked on the caller's
            // own object before it is stored.
            if (!bd.Remoto)
                bd.DataSource = string.Empty;

            // Update or insert is chosen by whether the settings file exists, not by anything in
            // the entity.
            if (_bdRepository.ExisteArquivoBD())
            {
                _bdRepository.Alterar(bd);
            }
            else
            {
                _bdRepository.Incluir(bd);
            }
        }

        public BD ObterPorSistema(EnumTipoBD sistema)
        {
            return _bdRepository.ObterPorSistema(sistema);
        }

        public IEnumerable<BD> ObterTodos()
        {
            return _bdRepository.ObterTodos();
        }
        public bool ExisteArquivoBD()
        {
            return _bdRepository.ExisteArquivoBD();
        }

        public IEnumerable<BD> LerArquivoXml()
        {
            return _bdRepository.LerArquivoXml();
        }
    }
}
