/*
 * Assembles the rules a sale's issuer must satisfy: address fields, company and trade names, tax
 * regime, CNPJ, state registration and the discount apportionment flag. Each specification is
 * created once in the constructor. Each is then registered under a string key with the message
 * reported when it is not met.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Specification.Vendas.Emitentes;
using QuateTor.Domain.Specification.Vendas.Vendas.VendaEmitentes;

namespace QuateTor.Domain.Validation.Vendas.Emitentes
{
    public class VendaEmitenteValidation : Validator<VendaEmitente>
    {
        public VendaEmitenteValidation()
        {
            // None of these specifications takes constructor arguments, so this validator needs no
            // repository and can be built on its own.
            var bairroSpec = new VendaEmitenteDevePossuirBairroValidoSpecification();
            var cepSpec = new VendaEmitenteDevePossuirCepValidoSpecification();
            var logradouroSpec = new VendaEmitenteDevePossuirLogradouroValidoSpecification();
            var municipioSpec = new VendaEmitenteDevePossuirMunicipioValidoSpecification();
            var razaoSocialSpec = new VendaEmitenteDevePossuirRazaoSocialValidoSpecification();
            var regimeTributauioSpec = new VendaEmitenteDevePossuirRegimeTributarioValidoSpecification();
            var nomeFantasiaSpec = new VendaEmitentePodePossuirNomeFantasiaSpecification();
            var cnpjSpec = new VendaEmitenteDevePossuirCnpjValidoSpecification();
            var identRateioSpec = new VendaEmitenteDevePossuirIdendRateioDescontoValidoSpecification();
            var ieSpec = new VendaEmitenteDevePossuirIEValidoSpecification();

            // Each message names the issuer field it covers, so a reported failure points to the
            // field to correct.
            Add("bairroValido", new Rule<VendaEmitente>(bairroSpec, "Bairro Emitente Invalido!"));
            Add("cepValido", new Rule<VendaEmitente>(cepSpec, "CEP Emitente Invalido!"));
            Add("logradouroValido", new Rule<VendaEmitente>(logradouroSpec, "Logradouro Emitente Invalido!"));
            Add("municipioValido", new Rule<VendaEmitente>(municipioSpec, "Municipio Emitente Invalido!"));
            Add("razaoSocial", new Rule<VendaEmitente>(razaoSocialSpec, "Razao Social Emitente Invalido!"));
            Add("regimeTributario", new Rule<VendaEmitente>(regimeTributauioSpec, "Regime Tributario Emitente Invalido!"));
            Add("nomeFantasia", new Rule<VendaEmitente>(nomeFantasiaSpec, "Nome Fantasia Emitente Invalido!"));
            Add("cnpjValido", new Rule<VendaEmitente>(cnpjSpec, "CNPJ Emitente Invalido!"));
            Add("idRateio", new Rule<VendaEmitente>(identRateioSpec, "Identificação de Rateio Emitente Invalido!"));
            Add("ieValido", new Rule<VendaEmitente>(ieSpec, "Inscrição Estadual Emitente Invalido!"));
        }
    }
}
