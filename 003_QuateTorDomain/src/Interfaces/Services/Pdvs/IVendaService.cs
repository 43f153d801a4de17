/*
 * Manages the Venda lifecycle. It creates a sale, attaches VendaCfe or VendaNfce data, and sets
 * status by vendaId to aberto, pagamento, finalizado, transmitindo, enviado or cancelado. It also
 * changes customer, seller, consumer document and total, and deletes a sale. Queries cover id, id
 * with pedidos, closing, period, all sales and the open sale, plus a bool full-payment check.
 */
using QuateTor.Domain.Entities.Vendas;
using System;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Pdvs
{
    public interface IVendaService
    {
        Venda Incluir(Venda venda);
        void IncluirVendaCfe(VendaCfe vendaCfe);
        void IncluirVendaNfce(VendaNfce vendaNfce);
        void DefinirStatusAberto(long vendaId);
        void DefinirStatusPagamento(long vendaId);
        void DefinirStatusFinalizado(long vendaId);
        void DefinirStatusTransmitindo(long vendaId);
        void DefinirStatusEnviado(long vendaId);
        void DefinirStatusCancelado(long vendaId);
        void RedefinirCliente(Venda venda);
        void RedefinirVendedor(Venda venda);
        void DefinirConsumidorCpfCnpj(long vendaId, string consumidorCpfCnpj);
        /// <summary>
        /// These three take a Venda and a decimal and return a Venda, unlike the void setters that
        /// take only a vendaId.
        /// </summary>
        Venda DefinirDesconto(Venda venda, decimal valorDesconto);
        Venda DefinirAcrescimo(Venda venda, decimal valorAcrescimo);
        Venda DefinirOutro(Venda venda, decimal valorOutro);
        void DefinirValorTotal(long vendaId, decimal valorTotal);
        void Excluir(long vendaId);
        Venda ObterPorId(long vendaId);
        Venda ObterVendaComPedidosPorId(long vendaId);
        IEnumerable<Venda> ObterPorFechamentoId(long fechamentoId);
        IEnumerable<Venda> ObterTodos();
        Venda ObterVendaAberto();
        bool VendaFoiTotalmentePaga(Venda venda);
        IEnumerable<Venda> ObterPorPeriodo(DateTime dataInicial, DateTime dataFinal);
    }
}
