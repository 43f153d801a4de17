/*
 * Declares control of PDV integration batches identified by a loteUnico string, with insert,
 * lookup, change and removal per batch. A boolean checks that the control table exists. Separate
 * void methods clear whole groups of data, such as produtos, clientes, price tables, balanças and
 * operadores.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Financeiro;

namespace QuateTor.Domain.Interfaces.Services.Financeiro
{
    public interface IControleIntegracaoPdvService
    {
        /// <summary>
        /// Takes only the batch string, whereas AlterarLote takes a full ControleIntegracaoPdv.
        /// </summary>
        void IncluiLote(string loteUnico);

        IEnumerable<ControleIntegracaoPdv> ObterPorLote(string loteUnico);

        void ExcluirPorLote(string loteUnico);

        void ExcluirTodosProdutos();

        void ExcluirTodosClientes();

        void ExcluirTodosTabelasPrecos();

        void ExcluirTodosTabelasPrecosItem();

        void ExcluirTodasBalancas();

        void ExcluirTodasBancoContas();

        void ExcluirTodosCartoesClientes();

        void ExcluirTodosOperadores();

        bool VerificarSeExisteTabelaControleIntegracaoPdv();

        void AlterarLote(ControleIntegracaoPdv controleIntegracaoPdv);
    }
}
