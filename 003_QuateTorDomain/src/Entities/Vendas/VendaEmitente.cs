/*
 * Holds the emitter data recorded on a sale: tax identifiers, names, address, tax regime, ISSQN
 * regime and apportionment indicator. IsValid runs VendaEmitenteValidation and stores the result
 * in a property excluded from data-contract serialization.
 */
using System.Runtime.Serialization;
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Vendas.Emitentes;

namespace QuateTor.Domain.Entities.Vendas
{
    public class VendaEmitente
    {
        /// <summary>
        /// Sets defaults: the address and ISSQN regime objects exist, the regime is SimplesNacional
        /// and the indicator is N. An emitter keeps these values unless a caller overwrites them.
        /// </summary>
        public VendaEmitente()
        {
            Endereco = new VendaEmitenteEndereco();
            RegimeIssQn = new RegimeIssQn();
            RegimeTributario = EnumRegimeTributario.SimplesNacional;
            IndicadorRateio = EnumIndicadorRateio.N;
        }  
               
        public long VendaId { get; set; }
        public string Cnpj { get; set; }
        public string RazaoSocial { get; set; }
        public string NomeFantasia { get; set; }
        public VendaEmitenteEndereco Endereco { get; set; }
        public string InscricaoEstadual { get; set; }
        public string InscricaoMunicipal { get; set; }
        public EnumRegimeTributario RegimeTributario { get; set; }
        public RegimeIssQn RegimeIssQn { get; set; }
        public EnumIndicadorRateio IndicadorRateio { get; set; }

        [IgnoreDataMember]
        public ValidationResult ValidationResult { get; set; }
        
        public bool IsValid()
        {
			ValidationResult = new VendaEmitenteValidation().Validate(this);
		    return ValidationResult.IsValid;
        }
    }
}
