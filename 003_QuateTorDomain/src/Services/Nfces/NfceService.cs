/*
 * Manages NFC-e records through the repository and combines them with sales from IVendaService.
 * Cancelling writes two repository records in sequence, and inclusion stores the note and then its
 * XML. The period query with complete sales joins notes and sales fetched separately for the same
 * dates and builds fresh Nfce objects that carry the full sale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.Nfces;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Interfaces.Repositories.Nfces;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Domain.Interfaces.Services.Pdvs;

namespace QuateTor.Domain.Services.Nfces
{
    public class NfceService : INfceService
    {
        private readonly INfceRepository _nfceRepository;
        private readonly IVendaService _vendaService;

        public NfceService(INfceRepository nfceRepository, IVendaService vendaService)
        {
            _nfceRepository = nfceRepository;
            _vendaService = vendaService;
        }

        /// <summary>
        /// Applies the cancellation to the note first, then stores the cancellation record itself.
        /// Both writes use the same NfceCancelamento object.
        /// </summary>
        public void Cancelar(NfceCancelamento nfceCancelamento)
        {
            _nfceRepository.Cancelar(nfceCancelamento);
            _nfceRepository.IncluirCancelamento(nfceCancelamento);
        }

        public void Excluir(long nfceId)
        {
            _nfceRepository.Excluir(nfceId);
        }

        /// <summary>
        /// The instance returned by the repository replaces the argument. That returned instance is
        /// what gets its XML stored and what is returned to the caller.
        /// </summary>
        public Nfce Incluir(Nfce nfce)
        {
            nfce = _nfceRepository.Incluir(nfce);
            _nfceRepository.IncluirNfceXml(nfce);
            return nfce;
        }

        public Nfce ObterPorId(long nfceId)
        {
            return _nfceRepository.ObterPorId(nfceId);
        }

        public IEnumerable<Nfce> ObterPorPeriodo(DateTime dataInicial, DateTime dataFinal)
        {
            return _nfceRepository.ObterPorPeriodo(dataInicial, dataFinal);
        }

        public Nfce ObterPorVendaId(long vendaId, int numeroPdv)
        {
            return _nfceRepository.ObterPorVendaId(vendaId, numeroPdv);
        }

        public IEnumerable<Nfce> ObterTodos()
        {
            return _nfceRepository.ObterTodos();
        }

        /// <summary>
        /// Because the method uses yield, neither repository query runs until enumeration starts,
        /// and each new enumeration queries both sources again.
        /// </summary>
        public IEnumerable<Nfce> ObterPorPeriodoEComVendaCompleta(DateTime dataInicial, DateTime dataFinal)
        {
            var nfces = ObterPorPeriodo(dataInicial, dataFinal);
            var vendas = _vendaService.ObterPorPeriodo(dataInicial, dataFinal);

            // Inner join matches a note's sale id to the sale's VendaNfce id. Notes without a
            // matching sale are dropped, and a note matching two sales appears twice.
            var query = from nf in nfces
                        join vd in vendas on nf.Venda.VendaId equals vd.VendaNfce.VendaId
                        select new { nf, vd };

            foreach (var obj in query)
            {
                // Copies the note's fields into a new object but swaps in the full sale from the
                // sales service. The objects returned by the repository are not modified.
                yield return new Nfce()
                {
                    NfceId = obj.nf.NfceId,
                    Venda = obj.vd,
                    DataHora = obj.nf.DataHora,
                    Status = obj.nf.Status,
                    Valor = obj.nf.Valor,
                    Serie = obj.nf.Serie,
                    Numero = obj.nf.Numero,
                    Chave = obj.nf.Chave,
                    CpfCnpjComsumidor = obj.nf.CpfCnpjComsumidor,
                    NomeConsumidor = obj.nf.NomeConsumidor,
                    Xml = obj.nf.Xml,
                    Cancelamento = obj.nf.Cancelamento,
                };
            }
        }
    }
}
