/*
 * Exposes persistence operations for Cfe records by handing each call to the injected
 * ICfeRepository. Logic is added in only two places: Salvar picks insert or update from the id,
 * and ObterQrCodeXml cuts a fixed-length value out of the XML text the repository returns. The
 * repository reference is the only state kept.
 */
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Interfaces.Repositories.Sats;
using QuateTor.Domain.Interfaces.Services.Sats;
using System;
using System.Collections.Generic;

namespace QuateTor.Domain.Services
{
    public class CfeService : ICfeService
    {
        private readonly ICfeRepository _cfeRepository;

        public CfeService(ICfeRepository cfeRepositor)
        {
            _cfeRepository = cfeRepositor;
        }

        /// <summary>
        /// A positive CfeId updates in place and returns the same instance. Zero or a negative id
        /// inserts and returns whatever instance the repository hands back, so callers should use
        /// the return value to see any assigned id.
        /// </summary>
        public Cfe Salvar(Cfe cfe)
        {
            if (cfe.CfeId > 0)
            {
                _cfeRepository.Alterar(cfe);
            }
            else
            {
                cfe = _cfeRepository.Incluir(cfe);
            }

            return cfe;
        }

        public void Cancelar(long cfeId, string chaveCancelamento)
        {
            _cfeRepository.Cancelar(cfeId, chaveCancelamento);
        }

        public void Excluir(long cfeId)
        {
            _cfeRepository.Excluir(cfeId);
        }

        public Cfe ObterPorId(long cfeId)
        {
            return _cfeRepository.ObterPorId(cfeId);
        }

        public IEnumerable<Cfe> ObterTodos()
        {
            return _cfeRepository.ObterTodos();
        }

        public IEnumerable<Cfe> ObterPorPeriodo(DateTime dataInicial, DateTime dataFinal)
        {
            return _cfeRepository.ObterPorPeriodo(dataInicial, dataFinal);
        }

        public IEnumerable<CfeXml> ObterXmlsPorPeriodo(DateTime dataInicial, DateTime dataFinal)
        {
            return _cfeRepository.ObterXmlsPorPeriodo(dataInicial, dataFinal);
        }

        public Cfe ObterPorVendaId(long vendaId, int pdvId)
        {
            return _cfeRepository.ObterPorVendaId(vendaId, pdvId);
        }

        public string ObterQrCodeXml(long cfeId)
        {
            string xmlSat = _cfeRepository.ObterQrCodeXml(cfeId);
            int pos = xmlSat.IndexOf("<assinaturaQRCODE>");
            // Skips the 18-character opening tag and takes the next 344 characters. For example, a
            // tag found at index 100 yields the characters from index 118 through 461. The text
            // must run at least that far past the tag, or Substring throws.
            string qrCode = xmlSat.Substring(pos + 18, 344);

            return qrCode;
        }

        public CfeXml ObterXmlsPorVendaId(long vendaId)
        {
            return _cfeRepository.ObterXmlsPorVendaId(vendaId);
        }
    }
}
