/*
 * Stores a company with tax ids, contact data, dates, an active flag and related ids. Its address
 * and settings are child objects. ToString gives a short label, and IsValid runs EmpresaValidation
 * and keeps the result.
 */
using System;
using DomainValidation.Validation;
using QuateTor.Domain.Validation.Empresas;

namespace QuateTor.Domain.Entities.Empresas
{
    public class Empresa
    {
        /// <summary>
        /// Endereco and Configuracao start as empty instances, so the repositories can fill them
        /// right after creation.
        /// </summary>
        public Empresa()
        {
            Endereco = new EmpresaEndereco();
            Configuracao = new EmpresaConfiguracao();
        }

        public int EmpresaId { get; set; }
        public string Codigo { get; set; }
        public string Cnpj { get; set; }
        public string InscricaoEstadual { get; set; }
        public string InscricaoMunicipal { get; set; }
        public string RazaoSocial { get; set; }
        public string NomeFantasia { get; set; }
        public string Contato { get; set; }
        public string Telefone { get; set; }
        public string Email { get; set; }
        public DateTime DataCadastro { get; set; }
        public DateTime? DataAlteracao { get; set; }
        public bool Ativo { get; set; }
        public int ZenrorenId { get; set; }
        public int ZenrorenClienteId { get; set; }
        public string ChaveRegistroIndividual { get; set; }
        public EmpresaEndereco Endereco { get; set; }
        public EmpresaConfiguracao Configuracao { get; set; }
        public ValidationResult ValidationResult { get; set; }

        public override string ToString()
        {
            // For example, EmpresaId 7 with RazaoSocial "Loja Centro" gives "7 - Loja Centro".
            return $"{EmpresaId} - {RazaoSocial}";
        }

        public bool IsValid()
        {
            // Each call overwrites ValidationResult with a new result from EmpresaValidation.
            ValidationResult = new EmpresaValidation().Validate(this);
            return ValidationResult.IsValid;
        }
    }
}
