/*
 * Validates a SAT record with one rule, the AC signature length specification. The rule is
 * registered under the key "satAssinaturaAcTamanho" together with its message.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Specification.Sats;


namespace QuateTor.Domain.Validation.Sats
{
    public class SatValidation : Validator<Sat>
    {
        public SatValidation()
        {
            var satAssinaturaAcTamanhoSpec = new SatAssinaturaAcDeveConter344CaracteresSpecification();

            Add("satAssinaturaAcTamanho", new Rule<Sat>(satAssinaturaAcTamanhoSpec, "Assinatura Comercial deve conter 344 caracteres!"));
        }
    }
}
