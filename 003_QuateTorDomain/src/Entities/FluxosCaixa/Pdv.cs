/*
 * Point-of-sale register identified by id, description and computer name; IgnoreDataMember keeps
 * ValidationResult out of data-contract serialization.
 */
using DomainValidation.Validation;
using System.Runtime.Serialization;

namespace QuateTor.Domain.Entities.FluxosCaixa
{
    public class Pdv
    {
        public int PdvId { get; set; }
        public string Descricao { get; set; }
        public string NomeComputador { get; set; }
        public bool Ativo { get; set; }
        [IgnoreDataMember]
        public ValidationResult ValidationResult { get; set; }
    }
}
