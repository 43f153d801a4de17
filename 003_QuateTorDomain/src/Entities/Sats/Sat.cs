/*
 * Device record with brand, configuration, model, serial number, DLL call type and active flag,
 * validated by SatValidation.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Sats;
using System.Runtime.Serialization;

namespace QuateTor.Domain.Entities.Sats
{
    public class Sat
    {
        /// <summary>
        /// Creates empty Marca and SatConfiguracao objects so a new Sat does not start with them
        /// null.
        /// </summary>
        public Sat()
        {
            Marca = new SatMarca();
            SatConfiguracao = new SatConfiguracao();
        }

        public int SatId { get; set; }
        public string Descricao { get; set; }
        public SatMarca Marca { get; set; }
        public SatConfiguracao SatConfiguracao { get; set; }
        public string Modelo { get; set; }
        public string Serie { get; set; }
        public EnumTipoChamadaDll TipoChamadaDll { get; set; }
        public bool Ativo { get; set; }
        [IgnoreDataMember]
        public ValidationResult ValidationResult { get; set; }
        public bool IsValid()
        {
            // Runs SatValidation and stores the result, replacing any previous one.
            ValidationResult = new SatValidation().Validate(this);
            return ValidationResult.IsValid;
        }
    }
}
