/*
 * Caps a quantity by transmission type: SAT allows at most 500 and every other type allows 990,
 * both limits inclusive.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Specification.Vendas.Vendas;

namespace QuateTor.Domain.Validation.Vendas.Vendas
{
    public class VendaQuantidadeMaximaItensValidation
    {
        public static bool QuantidadeMaximoValidar(decimal quantidadeMax, EnumTipoTransmissaoSefaz tipoTransmissao)
        {
            // Despite its name, tipoEmissao holds the limit. For NFCe, 990 passes and 991 fails.
            var tipoEmissao = tipoTransmissao == EnumTipoTransmissaoSefaz.SAT ? ObterQuantidadeMaximaSat() : ObterQuantidadeMaximaNfce();
            return quantidadeMax <= tipoEmissao;
        }
        public static decimal ObterQuantidadeMaximaSat()
        {
            return 500;
        }
        public static decimal ObterQuantidadeMaximaNfce()
        {
            return 990;
        }
    }
}
