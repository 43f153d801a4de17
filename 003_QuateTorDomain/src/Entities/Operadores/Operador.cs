/*
 * Operator account (code, name, CPF, login, password, type) belonging to a company, which the
 * constructor creates empty. IsValid runs OperadorValidation against the current state, stores the
 * full result in ValidationResult and returns its IsValid flag.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Enderecos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Operadores;
using System.Runtime.Serialization;

namespace QuateTor.Domain.Entities.Operadores
{
    public class Operador
    {
        public Operador()
        {
            Empresa = new Empresa();
        }

        public int OperadorId { get; set; }
        public string Codigo { get; set; }
        public string Nome { get; set; }
        public string Cpf { get; set; }
        public string Login { get; set; }
        public string Senha { get; set; }
        public bool Ativo { get; set; }
        public Empresa Empresa { get; set; }
        public EnumTipoOperador TipoOperador { get; set; }
        [IgnoreDataMember]
        public ValidationResult ValidationResult { get; set; }

        /// <summary>
        /// ValidationResult stays null until the first call and is replaced on each call, so call
        /// IsValid before reading it.
        /// </summary>
        public bool IsValid()
        {
            ValidationResult = new OperadorValidation().Validate(this);
            return ValidationResult.IsValid;
        }
    }
}
