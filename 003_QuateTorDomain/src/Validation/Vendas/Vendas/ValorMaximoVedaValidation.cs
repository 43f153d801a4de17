/*
 * Holds the sale value ceilings for each SEFAZ transmission type and checks a sale total against
 * them: SAT gets 10000 and every other type gets 200000.
 */
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Validation.Vendas.Vendas
{
    public class ValorMaximoVedaValidation
    {
        public static bool ValorMaximoValidar(decimal valorVenda, EnumTipoTransmissaoSefaz tipoTransmissaoSefaz)
        {
            // The check is inclusive, so a SAT sale of exactly 10000 passes and one of 10000.01
            // fails.
            return valorVenda <= ObterValorMaximo(tipoTransmissaoSefaz);
        }

        public static decimal ObterValorMaximo(EnumTipoTransmissaoSefaz tipoTransmissaoSefaz)
        {
            if (tipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.SAT)
                return ValorMaximoDeVendaSAT;

            return ValorMaximoDeVendaNFCe;
        }

        public static decimal ValorMaximoDeVendaSAT
        {
            get { return 10000; }
        }

        public static decimal ValorMaximoDeVendaNFCe
        {
            get { return 200000; }
        }

        /// <summary>
        /// ValorMaximoValidar does not use this value; it is quoted in the consumer CNPJ/CPF
        /// message of the inclusion validator.
        /// </summary>
        public static decimal ValorMaximoDeVendaNFCeSolicitarConsumidorCnpjCpf
        {
            get { return 1000.01M; }
        }
    }
}
