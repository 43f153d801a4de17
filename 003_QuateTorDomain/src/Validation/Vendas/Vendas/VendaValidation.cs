/*
 * General consistency validator for a sale that checks emission date and time, status and consumer
 * CNPJ or CPF. The consumer rule reuses the specification, key and message of
 * VendaAptoParaAtualizarConsumidorValidation.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Specification.Vendas.Vendas;

namespace QuateTor.Domain.Validation.Vendas.Vendas
{
    public class VendaValidation : Validator<Venda>
    {
        public VendaValidation()
        {
            var dataHora = new VendaDevePossuirEmissaoDataHoraValidoSpecification();
            var status = new VendaDevePossuirStatusValidoSpecification();
            var consumidor = new VendaPodePossuirConsumidorValidoSpecification();

            Add("dataHoraEmissao", new Rule<Venda>(dataHora, "Data ou Hora Invalido!"));
            Add("status", new Rule<Venda>(status, "Status inválido!"));
            Add("consumidor", new Rule<Venda>(consumidor, "Consumidor Cnpj ou Cpf invalido!"));
        }
    }
}
