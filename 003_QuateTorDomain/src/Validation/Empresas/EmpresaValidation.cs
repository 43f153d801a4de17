/*
 * Registers the rules an Empresa must meet before it is accepted: state registration and CNPJ
 * without special characters, and a valid tax regime, each under its own key for the inherited
 * validator to run.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Specification.Empresas;
using DomainValidation.Validation;
using DomainValidation.Interfaces.Validation;

namespace QuateTor.Domain.Validation.Empresas
{
    public class EmpresaValidation : Validator<Empresa>
    {
        public EmpresaValidation()
        {
            var contemInscricaoEstadualCaracterEspecialValida = new EmpresaInscricaoEstadualNaoPodeConterCaracteresEspeciaisSpecification();
            Add("inscricaoEstadualCaracterEspecialValida", new Rule<Empresa>(contemInscricaoEstadualCaracterEspecialValida, "Inscrição Estadual não pode conter caracteres especiais!"));

            var contemCnpjCaracterEspecialValida = new EmpresaCnpjlNaoPodeConterCaracteresEspeciaisSpecification();
            Add("cnpjCaracterEspecialValida", new Rule<Empresa>(contemCnpjCaracterEspecialValida, "CNPJ não pode conter caracteres especiais!"));

            // This specification is built without arguments, unlike the repository-backed rules
            // elsewhere.
            var contemFormaTributacao = new EmpresaDeveConterFormaDeTributacaoValidaSpecification();
            Add("formaTributacao", new Rule<Empresa>(contemFormaTributacao, "Forma de tributação inválida!"));
        }
    }
}
