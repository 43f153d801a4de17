/*
 * Declares the contract for Venda records and their fiscal links. Incluir returns the stored
 * Venda, and VendaCfe and VendaNfce each get their own void insert. Most changes take a long
 * vendaId with one value, such as a decimal amount, an EnumVendaStatus or a CPF/CNPJ string.
 */
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using System;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Repositories.Pdvs
{
    public interface IVendaRepository
    {
        Venda Incluir(Venda venda);

        void IncluirVendaCfe(VendaCfe vendaCfe);

        void IncluirVendaNfce(VendaNfce vendaNfce);

        void DefinirDesconto(long vendaId, decimal valorDesconto);

        void DefinirAcrescimo(long vendaId, decimal valorAcrescimo);

        void DefinirValorOutro(long vendaId, decimal valorOutro);

        void DefinirValorTotal(long vendaId, decimal valorTotal);

        void DefinirStatus(long vendaId, EnumVendaStatus status);

        /// <summary>
        /// RedefinirCliente and RedefinirVendedor take the whole Venda, unlike the other setters,
        /// which take only the id and one value.
        /// </summary>
        void RedefinirCliente(Venda venda);

        void RedefinirVendedor(Venda venda);

        void RedefinirConsumidorCpfCnpj(long vendaId, string consumidorCpfCnpj);

        void Excluir(long vendaId);

        void ExcluirDestinatatio(long vendaId);

        void UnirVendasNoFechamento(long fluxoCaixaPagamentoId);

        Venda ObterPorId(long vendaId);

        IEnumerable<Venda> ObterPorFechamentoId(long fechamentoId);

        IEnumerable<Venda> ObterTodos();
        /// <summary>
        /// Returns a single Venda for a status, while the other filtered reads here return
        /// sequences.
        /// </summary>
        Venda ObterVendaPorStatus(EnumVendaStatus status);

        IEnumerable<Venda> ObterPorPeriodo(DateTime dataInicial, DateTime dataFinal);
    }
}
