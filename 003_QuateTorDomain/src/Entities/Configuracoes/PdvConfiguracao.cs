/*
 * Stores one PDV setting value for a company, tied to its field definition by
 * PdvConfiguracaoCampoId. The value is held in CampoString, CampoNumerico or CampoData.
 */
using System;
using DomainValidation.Validation;

namespace QuateTor.Domain.Entities.Configuracoes
{
    public class PdvConfiguracao
    {
        public int PdvConfiguracaoId { get; set; }
        public int PdvConfiguracaoCampoId { get; set; }
        public int EmpresaId { get; set; }
        public DateTime DataCadastro { get; set; }
        public string CampoString { get; set; }
        /// <summary>
        /// A decimal, so both flags such as 1 and amounts fit in the same column.
        /// </summary>
        public decimal CampoNumerico { get; set; }
        public DateTime? CampoData { get; set; }
        public string Observacao { get; set; }
        public ValidationResult ValidationResult { get; set; }
    }
}
