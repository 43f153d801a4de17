/*
 * Validator for a PDV with one rule, keyed "pdvUnico", whose specification receives the PDV
 * repository and reports the code-already-in-use message when it is not met.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Specification.Pdvs;

namespace QuateTor.Domain.Validation.Pdvs
{
    public class PdvValidation:Validator<Pdv>
    {
        public PdvValidation(IPdvRepository pdvRepository)
        {
            var pdvPossuirCodigoUnicoSpecification = new PdvDevePossuirIdUnicoSpecification(pdvRepository);
            Add("pdvUnico", new Rule<Pdv>(pdvPossuirCodigoUnicoSpecification, "Esse código de PDV já esta sendo utilizado!"));
        }
    }
}
