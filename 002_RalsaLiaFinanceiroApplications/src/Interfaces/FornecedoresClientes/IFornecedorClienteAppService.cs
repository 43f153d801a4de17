/*
 * Declares create, update, delete and lookup operations on FornecedorClienteModel, with lookups by
 * id, codigo, CNPJ or CPF and a full listing.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Applications.Models.FornecedoresClientes;

namespace RalsaLia.Financeiro.Applications.Interfaces.FornecedoresClientes
{
    public interface IFornecedorClienteAppService : IDisposable 
    {
         /// <summary>
         /// Only Incluir takes an empresaId. Alterar, Excluir and every lookup take none, and
         /// Incluir returns a model rather than void.
         /// </summary>
         FornecedorClienteModel Incluir(FornecedorClienteModel fornecedorCliente, int empresaId);

        void Alterar(FornecedorClienteModel fornecedorCliente);

        void Excluir(int clienteId);

        FornecedorClienteModel ObterPorId(int fornecedorClienteId);

        FornecedorClienteModel ObterPorCodigo(int codigo);

        FornecedorClienteModel ObterPorCnpj(string cnpj);

        FornecedorClienteModel ObterPorCpf(string cpf);

        IEnumerable<FornecedorClienteModel> ObterTodas();
    }
}
