/*
 * Facade for FornecedorCliente records over IFornecedorClienteService. Writes map the incoming
 * FornecedorClienteModel to the domain FornecedorCliente before calling the service. Reads go the
 * other way, mapping domain results back to models with AutoMapper's static Mapper. Only Incluir
 * returns an entity; Alterar and Excluir return nothing, so their outcome depends on the service.
 */
using AutoMapper;
using RalsaLia.Financeiro.Applications.Interfaces.FornecedoresClientes;
using RalsaLia.Financeiro.Applications.Models.FornecedoresClientes;
using RalsaLia.Financeiro.Domain.Domain.FornecedoresClientes;
using RalsaLia.Financeiro.Domain.Interfaces.Services.FornecedoresClientes;
using System;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Applications.Services.FornecedoresClientes
{
    public class FornecedorClienteAppService : IFornecedorClienteAppService, IDisposable
    {
        private readonly IFornecedorClienteService _fornecedorClienteService;

        public FornecedorClienteAppService(IFornecedorClienteService fornecedorClienteService)
        {
            _fornecedorClienteService = fornecedorClienteService;
        }

        /// <summary>
        /// empresaId is passed to the service separately rather than read from the model.
        /// </summary>
        public FornecedorClienteModel Incluir(FornecedorClienteModel fornecedorCliente, int empresaId)
        {
            var fornecedorClienteDomanin = Mapper.Map<FornecedorClienteModel, FornecedorCliente>(fornecedorCliente);

            // Changes the service makes land on the mapped domain copy, never on the
            // fornecedorCliente argument, so callers must read them from the returned model.
            return Mapper.Map<FornecedorCliente, FornecedorClienteModel>(_fornecedorClienteService.Incluir(fornecedorClienteDomanin, 
                empresaId));
        }

        public void Alterar(FornecedorClienteModel fornecedorCliente)
        {
            var fornecedorClienteDomanin = Mapper.Map<FornecedorClienteModel, FornecedorCliente>(fornecedorCliente);

            _fornecedorClienteService.Alterar(fornecedorClienteDomanin);
        }

        /// <summary>
        /// Only the id reaches the service; no model mapping is involved.
        /// </summary>
        public void Excluir(int clienteId)
        {
            _fornecedorClienteService.Excluir(clienteId);
        }

        /// <summary>
        /// Looks up by codigo, a parameter separate from the fornecedorClienteId used by
        /// ObterPorId.
        /// </summary>
        public FornecedorClienteModel ObterPorCodigo(int codigo)
        {
            return Mapper.Map<FornecedorCliente, FornecedorClienteModel>(_fornecedorClienteService.ObterPorCodigo(codigo));
        }

        public FornecedorClienteModel ObterPorId(int fornecedorClienteId)
        {
            return Mapper.Map<FornecedorCliente, FornecedorClienteModel>(_fornecedorClienteService.ObterPorId(fornecedorClienteId));
        }

        /// <summary>
        /// The cnpj string, like cpf below, is forwarded unchanged; any normalisation is left to
        /// the service.
        /// </summary>
        public FornecedorClienteModel ObterPorCnpj(string cnpj)
        {
            return Mapper.Map<FornecedorCliente, FornecedorClienteModel>(_fornecedorClienteService.ObterPorCnpj(cnpj));
        }

        public FornecedorClienteModel ObterPorCpf(string cpf)
        {
            return Mapper.Map<FornecedorCliente, FornecedorClienteModel>(_fornecedorClienteService.ObterPorCpf(cpf));
        }

        public IEnumerable<FornecedorClienteModel> ObterTodas()
        {
            return Mapper.Map<IEnumerable<FornecedorCliente>, IEnumerable<FornecedorClienteModel>>(_fornecedorClienteService.ObterTodas());
        }


        public void Dispose()
        {
            _fornecedorClienteService.Dispose();
        }
    }
}
