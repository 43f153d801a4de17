/*
 * Stores a customer with tax ids, contacts, register and change dates, an active flag and a list
 * of addresses. IsValid runs ClienteValidation over the whole record and stores the outcome in
 * ValidationResult.
 */
using System;
using System.Collections.Generic;
using DomainValidation.Validation;
using QuateTor.Domain.Validation.Clientes;

namespace QuateTor.Domain.Entities.Clientes
{
    public class Cliente
    {
        /// <summary>
        /// Enderecos starts empty, so addresses can be added right after creation.
        /// </summary>
        public Cliente()
        {
            // Starting with an empty list lets code add addresses without a null check. Note that
            // the setter can still replace the list.
            Enderecos = new List<ClienteEndereco>();
        }

        public long ClienteId { get; set; }
        public string Codigo { get; set; }
        public string Cnpj { get; set; }
        public string Cpf { get; set; }
        public string InscricaoEstadual { get; set; }
        public string RazaoSocial { get; set; }
        public string NomeFantasia { get; set; }
        public string Email { get; set; }
        public string EmailParaXml { get; set; }
        public string Telefone { get; set; }
        public string Celular { get; set; }
        public DateTime DataCadastro { get; set; }
        /// <summary>
        /// This stays null while the record has never been changed, unlike DataCadastro, which is
        /// not nullable.
        /// </summary>
        public DateTime? DataAlteracao { get; set; }
        public bool Ativo { get; set; }
        public List<ClienteEndereco> Enderecos { get; set; }
        public ValidationResult ValidationResult { get; set; }

        public bool IsValid()
        {
            // Each call builds a new ClienteValidation and overwrites the previous
            // ValidationResult.
            ValidationResult = new ClienteValidation().Validate(this);
            return ValidationResult.IsValid;
        }
    }
}
