using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Documentos;

namespace QuateTor.Domain.Specification.Vendas.Vendas
{
    /// <summary>
    /// Sales over R$ 10,000.00 need a valid CPF or CNPJ, unless they are transmitted through SAT.
    /// </summary>
    public class VendaDevePossuirConsumidorCpfCnpjSeTipoTransmissaoSefazforGerenciadorEValorVendaMaiorDezMillSpecification : ISpecification<Venda>
    {
        /// <summary>
        /// A total of exactly 10000 is accepted without a document. The total is
        /// ObterSomaDoValorItem, not a sum of active items only.
        /// </summary>
        public bool IsSatisfiedBy(Venda venda)
        {
            //Se for SAT aceita
            if (venda.Empresa.Configuracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.SAT)
                return true;

            //Se a Venda total for menor igual R$ 10.000,00 aceita
            if (venda.ObterSomaDoValorItem() <= 10000)
                return true;
                
            //Se a Venda total for maior que R$ 10.000,00 e o Documento do consumidor, é um cpf ou cnpj valido, aceita
            return CpfCnpjValidation.CpfCnpjValidar(venda.ConsumidorCpfCnpj);
        }
    }
}
