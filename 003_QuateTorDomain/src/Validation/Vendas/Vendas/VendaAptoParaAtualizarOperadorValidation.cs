/*
 * Validator run before changing a sale's operator or seller. Its one rule, keyed
 * "operadorCadastrado", checks through the operator repository that the operator exists, with the
 * same message as the inclusion validator.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Specification.Vendas.Vendas;

namespace QuateTor.Domain.Validation.Vendas.Vendas
{
    public class VendaAptoParaAtualizarOperadorValidation : Validator<Venda>
    {
        /// <summary>
        /// Stored only so the specification can be built from it.
        /// </summary>
        private readonly IOperadorRepository _operadorRepository;

        public VendaAptoParaAtualizarOperadorValidation(IOperadorRepository operadorRepository)
        {
            _operadorRepository = operadorRepository;

            var vendaDevePossuirOperadorCadastrado = new VendaDevePossuirOperadorCadastradoSpecification(_operadorRepository);

            Add("operadorCadastrado", new Rule<Venda>(vendaDevePossuirOperadorCadastrado, "Operador/Vendedor não cadastrado!"));
        }
    }
}
