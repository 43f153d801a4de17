/*
 * Service contract that inserts, changes, deletes and looks up FornecedorCliente records by id,
 * codigo, CNPJ or CPF.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.FornecedoresClientes;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.FornecedoresClientes
{
    public interface IFornecedorClienteService : IDisposable
    {
        /// <summary>
        /// Only insertion takes a company id. Alterar and Excluir act on the record or the id
        /// alone.
        /// </summary>
        FornecedorCliente Incluir(FornecedorCliente fornecedorCliente, int empresaId);
        void Alterar(FornecedorCliente fornecedorCliente);
        void Excluir(int clienteId);
        FornecedorCliente ObterPorId(int fornecedorClienteId);
        FornecedorCliente ObterPorCodigo(int codigo);
        FornecedorCliente ObterPorCnpj(string cnpj);
        FornecedorCliente ObterPorCpf(string cpf);
        IEnumerable<FornecedorCliente> ObterTodas();
    }
}
