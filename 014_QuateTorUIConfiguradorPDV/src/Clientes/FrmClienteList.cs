/*
 * Customer register on FrmCadastro: the base form lists, edits, saves and deletes, and this class
 * supplies the IClienteService calls plus the defaults of a new customer.
 */
using System;
using System.Collections.Generic;
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Clientes;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Infra.CrossCutting.IoC;

namespace QuateTor.UI.ConfiguradorPDV.Clientes
{
    /// <summary>
    /// Customers of the PDV, kept here when the ERP does not send them.
    /// </summary>
    public class FrmClienteList : FrmCadastro<Cliente>
    {
        private readonly IClienteService _clienteService = CompositionRoot.Resolve<IClienteService>();

        public FrmClienteList() : base("Cadastro de Cliente")
        {
        }

        protected override IEnumerable<Cliente> ObterRegistros()
        {
            return _clienteService.ObterTodos();
        }

        protected override Cliente NovoRegistro()
        {
            // New customers start active, with the current time as registration date.
            return new Cliente { Ativo = true, DataCadastro = DateTime.Now };
        }

        protected override ValidationResult Gravar(Cliente cliente)
        {
            // A positive ClienteId means a stored customer: it is updated with DataAlteracao
            // stamped, and null goes back, which Salvar treats as success; zero or less inserts
            // and returns the service's validation.
            if (cliente.ClienteId > 0)
            {
                cliente.DataAlteracao = DateTime.Now;
                _clienteService.Alterar(cliente);
                return null;
            }
            return _clienteService.Incluir(cliente).ValidationResult;
        }

        protected override void Apagar(Cliente cliente)
        {
            _clienteService.Excluir(cliente.ClienteId);
        }
    }
}
