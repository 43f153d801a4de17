/*
 * Collects the rules a new sale must pass before it is included: an open cash register, a
 * registered company, operator and customer, a total within the ceiling, and a consumer CNPJ/CPF
 * once the value is high enough. The repository constructor wires all six rules, while the other
 * constructor only stores the transmission type and adds none. The error messages take their
 * amounts from ValorMaximoVedaValidation.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Specification.Vendas.Vendas;

namespace QuateTor.Domain.Validation.Vendas.Vendas
{
    public class VendaAptoParaInclusaoValidation : Validator<Venda>
    {
        private readonly IEmpresaRepository _empresaRepository;
        private readonly IOperadorRepository _operadorRepository;
        private readonly IClienteRepository _clienteRepository;
        private readonly IFluxoCaixaRepository _fluxoCaixaRepository;
        /// <summary>
        /// Only the single-argument constructor sets this field. In the repository constructor it
        /// still holds the enum default when the maximum-value message is built, so that message
        /// quotes the ceiling chosen for the default value.
        /// </summary>
        private EnumTipoTransmissaoSefaz _tipoTransmissaoSefaz;

        /// <summary>
        /// Registers no rules and only keeps the transmission type.
        /// </summary>
        public VendaAptoParaInclusaoValidation(EnumTipoTransmissaoSefaz tipoTransmissaoSefaz)
        {
            _tipoTransmissaoSefaz = tipoTransmissaoSefaz;
        }

        public VendaAptoParaInclusaoValidation(IEmpresaRepository empresaRepository, IOperadorRepository operadorRepository, IClienteRepository clienteRepository, IFluxoCaixaRepository fluxoCaixaRepository)
        {
            _empresaRepository = empresaRepository;
            _operadorRepository = operadorRepository;
            _clienteRepository = clienteRepository;
            _fluxoCaixaRepository = fluxoCaixaRepository;

            var devePossuirCaixaAberto = new VendaDevePossuirCaixaAbertoSpecification(_fluxoCaixaRepository);
            var empresaCadastrada = new VendaDevePossuirEmpresaCadastradoSpecification(_empresaRepository);
            var operadorCadastrado = new VendaDevePossuirOperadorCadastradoSpecification(_operadorRepository);
            var clienteCadastrado = new VendaPodePossuirClienteCadastradoSpecification(_clienteRepository);
            var valorTotalEhMenorIgualEspecificado = new VendaDevePossuirValorTotalMenorIgualValorEspecificadoSpecification();
            var deveValidarConsumidorCnpjCpfSeTipoTransmissaoSefazForGerenciadorEValorVendaMaiorDezMill = new VendaDevePossuirConsumidorCpfCnpjSeTipoTransmissaoSefazforGerenciadorEValorVendaMaiorDezMillSpecification();

            Add("caixaAberto", new Rule<Venda>(devePossuirCaixaAberto, "Não Existe Caixa Aberto!"));
            Add("empresaCadastrada", new Rule<Venda>(empresaCadastrada, "Empresa não cadastrada!"));
            Add("operadorCadastrado", new Rule<Venda>(operadorCadastrado, "Operador/Vendedor não cadastrado!"));
            Add("clienteCadastrado", new Rule<Venda>(clienteCadastrado, "Cliente não cadastrado!"));
            // The amount is formatted with "C", so its currency symbol and separators follow the
            // current culture.
            Add("valorTotalVendaMenorIgualEspecificadoValido", new Rule<Venda>(valorTotalEhMenorIgualEspecificado, string.Format("Valor Máximo de {0} excedido!", ValorMaximoVedaValidation.ObterValorMaximo(_tipoTransmissaoSefaz).ToString("C"))));
            // The message quotes 1000.01, the NFCe threshold for requiring a CNPJ/CPF, while the
            // specification itself decides when the rule applies.
            Add("vendaTransmissaoSefazGerenciadoValorMaiorDezMill", new Rule<Venda>(deveValidarConsumidorCnpjCpfSeTipoTransmissaoSefazForGerenciadorEValorVendaMaiorDezMill, string.Format("Valor da venda maior ou igual a {0} é obrigatório informar o CNPJ/CPF do Consumidor!", ValorMaximoVedaValidation.ValorMaximoDeVendaNFCeSolicitarConsumidorCnpjCpf)));
        }
    }
}
