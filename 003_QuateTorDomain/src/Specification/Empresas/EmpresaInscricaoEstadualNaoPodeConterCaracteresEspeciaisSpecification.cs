/*
 * Rejects an Empresa whose InscricaoEstadual contains anything that
 * Texto.VerificarSeExisteCaracteresEspeciais reports as a special character. The result is that
 * check negated.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.ValueObjects.Geral;

namespace QuateTor.Domain.Specification.Empresas
{
    public class
        EmpresaInscricaoEstadualNaoPodeConterCaracteresEspeciaisSpecification : ISpecification<Empresa>
    {
        public bool IsSatisfiedBy(Empresa empresa)
        {
            return !Texto.VerificarSeExisteCaracteresEspeciais(empresa.InscricaoEstadual);
        }
    }
}
