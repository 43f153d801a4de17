/*
 * Ties FormaTributacao to the regime. Under SimplesNacional it must be Nenhum, and under any other
 * regime it must be something other than Nenhum.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Specification.Empresas
{
    public class EmpresaDeveConterFormaDeTributacaoValidaSpecification : ISpecification<Empresa>
    {
        public bool IsSatisfiedBy(Empresa empresa)
        {
            if (empresa.Configuracao.RegimeTributario != EnumRegimeTributario.SimplesNacional) 
                return empresa.Configuracao.FormaTributacao != EnumFormaTributacao.Nenhum;

            return empresa.Configuracao.FormaTributacao == EnumFormaTributacao.Nenhum;
        }
    }
}
