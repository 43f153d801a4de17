/*
 * Validator run before changing a sale's consumer, with a single rule keyed "consumidor" that uses
 * VendaPodePossuirConsumidorValidoSpecification to reject an invalid CNPJ or CPF.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Specification.Vendas.Vendas;

namespace QuateTor.Domain.Validation.Vendas.Vendas
{
    public class VendaAptoParaAtualizarConsumidorValidation : Validator<Venda>
    {
        public VendaAptoParaAtualizarConsumidorValidation()
        {
            var vendaPodePossuirConsumidorValido = new VendaPodePossuirConsumidorValidoSpecification();

            Add("consumidor", new Rule<Venda>(vendaPodePossuirConsumidorValido, "Consumidor Cnpj ou Cpf invalido!"));
        }
    }
}
