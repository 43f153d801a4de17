/*
 * Builds the validator that a payment must pass before it is added, from eight specifications.
 * Four of them are backed by the repositories passed to the constructor. Each specification is
 * wrapped in a Rule with a key and a message and registered through Add from the DomainValidation
 * Validator base. The repositories are only handed on to the specifications, and the class keeps
 * no state of its own.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Interfaces.Repositories.Bancarios;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Specification.Pagamentos;

namespace QuateTor.Domain.Validation.Pagamentos
{
    public class PagamentoAptoParaInclusaoValidation : Validator<Pagamento>
    {
        /// <summary>
        /// The payment is not a constructor argument; it is the object the registered rules are
        /// later applied to, while the four repositories exist only to build specifications.
        /// </summary>
        public PagamentoAptoParaInclusaoValidation(IFormaPagamentoRepository formaPagamentoRepository, IOperadorRepository operadorRepository, IVendaRepository vendaRepository,
            ICartaoClienteRepository cartaoClienteRepository)
        {
            // Specifications are all created first and registered further down, so each
            // repository-backed specification is bound once per validator instance.
            var pagamentoDevePossuirVendaCadastradoSpeficacation = new PagamentoDevePossuirVendaCadastradoSepecification(vendaRepository);
            var pagamentoDevePossuirVendaItens = new PagamentoDevePossuirVendaItensSepecification();
            var pagamentoDevePossuirDataHoraValidoSpecification = new PagamentoDevePossuirDataHoraValidoSpecification();
            var pagamentoDevePossuirFormaPagamentoCadastradoSpecification = new PagamentoDevePossuirFormaPagamentoCadastradoSpecification(formaPagamentoRepository);
            var pagamentoDevePossuirOperadorCadastradoSpecification = new PagamentoDevePossuirOperadorCadastradoSpecification(operadorRepository);
            var pagamentoDevePossuirValorPagoValidoSpecification = new PagamentoDevePossuirValorPagoValidoSpecification();
            var pagamentoValorPagoNaoPodeSerMaiorQueValorCupomSpecification = new PagamentoValorPagoNaoPodeSerMaiorQueValorCupomSpecification();
            var pagamentoCartaoCreditoQtdeParcelasNaoPodeSerMaiorQueQtdeParcelasLiberadasSpecifications =
                new PagamentoCartaoCreditoQtdeParcelasNaoPodeSerMaiorQueQtdeParcelasLiberadasSpecifications(cartaoClienteRepository);
 

            // Rules are registered in a different order from the one they were created in: date,
            // payment method, operator, sale, items, value, value ceiling, installments.
            Add("dataHoraValido", new Rule<Pagamento>(pagamentoDevePossuirDataHoraValidoSpecification, "Data ou hora inválido"));
            Add("formaPagamentoValido", new Rule<Pagamento>(pagamentoDevePossuirFormaPagamentoCadastradoSpecification, "Forma Pagamento Inválida"));
            Add("operadorValido", new Rule<Pagamento>(pagamentoDevePossuirOperadorCadastradoSpecification, "Operador não Cadastrado"));
            Add("vendaCadastrado", new Rule<Pagamento>(pagamentoDevePossuirVendaCadastradoSpeficacation, "Não Existe Venda"));
            Add("vendaItens", new Rule<Pagamento>(pagamentoDevePossuirVendaItens, "Venda não contém produtos "));
            Add("valorValido", new Rule<Pagamento>(pagamentoDevePossuirValorPagoValidoSpecification, "Valor inválido"));
            Add("valorMaior", new Rule<Pagamento>(pagamentoValorPagoNaoPodeSerMaiorQueValorCupomSpecification, "Valor inválido, valor maior que o valor da venda"));
            // This is the only rule built with the card-client repository, and it is the last one
            // registered.
            Add("cartaoCreditoQuantidade", new Rule<Pagamento>(pagamentoCartaoCreditoQtdeParcelasNaoPodeSerMaiorQueQtdeParcelasLiberadasSpecifications, "Quantidade de parcelas inválidas"));
            
        }
    }
}
