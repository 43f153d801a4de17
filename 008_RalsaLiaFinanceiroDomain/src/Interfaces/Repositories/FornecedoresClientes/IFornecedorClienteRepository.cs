/*
 * Full create, read, update and delete for suppliers and customers. Incluir also receives the
 * Empresa, while the other calls take no company. Lookups go by id, numeric code, CNPJ or CPF,
 * each returning one record.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Empresas;
using RalsaLia.Financeiro.Domain.Domain.FornecedoresClientes;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.FornecedoresClientes
{
    public interface IFornecedorClienteRepository : IDisposable
    {
        FornecedorCliente Incluir(FornecedorCliente fornecedorCliente, Empresa empresa);
        void Alterar(FornecedorCliente fornecedorCliente);
        void Excluir(int clienteId);
        FornecedorCliente ObterPorId(int fornecedorClienteId);
        FornecedorCliente ObterPorCodigo(int codigo);
        FornecedorCliente ObterPorCnpj(string cnpj);
        FornecedorCliente ObterPorCpf(string cpf);
        IEnumerable<FornecedorCliente> ObterTodas();
    }
}
