/*
 * Validator run before changing a sale's customer. It registers one rule, keyed
 * "clienteCadastrado", whose specification checks the customer through the customer repository and
 * fails with "Cliente não cadastrado!".
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Specification.Vendas.Vendas;

namespace QuateTor.Domain.Validation.Vendas.Vendas
{
    public class VendaAptoParaAtualizarClienteValidation : Validator<Venda>
    {
        /// <summary>
        /// Kept only to build the specification in the constructor.
        /// </summary>
        private readonly IClienteRepository _clienteRepository;

        public VendaAptoParaAtualizarClienteValidation(IClienteRepository clienteRepository)
        {
            _clienteRepository = clienteRepository;

            var vendaPodePossuirClienteCadastrado = new VendaPodePossuirClienteCadastradoSpecification(_clienteRepository);

            Add("clienteCadastrado", new Rule<Venda>(vendaPodePossuirClienteCadastrado, "Cliente não cadastrado!"));
        }
    }
}
