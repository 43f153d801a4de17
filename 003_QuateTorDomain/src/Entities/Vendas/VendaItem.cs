/*
 * Sale line holding the product, quantity, prices, discounts, surcharges, tax data and validation.
 * ValorBruto multiplies Quantidade by ValorUnitario and passes the result to a Truncado or
 * Arredondar two-decimal helper, chosen by the sale company's RegraCalculo. ValorItem then adds
 * other charges and surcharges and subtracts discounts. Ncm is set only through DefinirNcm.
 */
using System.Runtime.Serialization;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.ValueObjects.Calculos.Calculos;
using Calculos = QuateTor.Domain.ValueObjects.Calculos.Calculos;
using QuateTor.Domain.ValueObjects.Calculos.Calculos.ValorAproximado;
using DomainValidation.Validation;

namespace QuateTor.Domain.Entities.Vendas
{
    public class VendaItem
    {
        /// <summary>
        /// Creates Venda, Produto and Imposto so these references are non-null; ValorBruto still
        /// needs Venda.Empresa.Configuracao to be present.
        /// </summary>
        public VendaItem()
        {
            Venda = new Venda();
            Produto = new Produto();
            Imposto = new VendaItemImposto();
        }

        public long VendaItemId { get; set; }
        public int SequenciaItem { get; set; }
        [IgnoreDataMember]
        public Venda Venda { get; set; }
        public Produto Produto { get; set; }
        public VendaItemNcm Ncm { get; private set; }
        public string UnidadeMedida { get; set; }
        public int Cfop { get; set; }
        public decimal Quantidade { get; set; }
        public decimal ValorUnitario { get; set; }
        public decimal ValorDesconto { get; set; }
        public decimal ValorDescontoRatiado { get; set; }
        public decimal ValorAcrescimo { get; set; }
        public decimal ValorAcrescimoRatiado { get; set; }
        public decimal ValorOutro { get; set; }
        public decimal ValorItem
        {
            get
            {
                // Example: ValorBruto 100 + ValorOutro 5 + (2 + 3) surcharge − (4 + 1) discount =
                // 105.
                return ValorBruto + ValorOutro + (ValorAcrescimo + ValorAcrescimoRatiado) - (ValorDesconto + ValorDescontoRatiado);
            }
        }
        public decimal ValorBruto
        {
            get
            {
                // Only RegraCalculo T selects the Truncado helper; every other value uses the
                // Arredondar helper.
                return Venda.Empresa.Configuracao.RegraCalculo != EnumRegraCalculo.T ? Calculos.Numerico.ArredondarValorComDuasCasasDecimais(Quantidade* ValorUnitario) : Calculos.Numerico.TruncadoValorComDuasCasasDecimais(Quantidade * ValorUnitario);
            }
        }
        public string CodigoAnp { get; set; }
        public string Cest { get; set; }
        public VendaItemImposto Imposto { get; set; }
        public bool Ativo { get; set; }
        [IgnoreDataMember]
        public ValidationResult ValidationResult { get; set; }

        public bool IsValid()
        {
            ValidationResult = new Validation.Vendas.Itens.VendaItemValidation().Validate(this);
            return ValidationResult.IsValid;
        }

        public override int GetHashCode()
        {
            // Casts the id, keeping its low 32 bits in the default unchecked context. Unsaved
            // items with id 0 all share one hash, and Equals is not overridden here.
            return (int)VendaItemId;
        }

        public void DefinirNcm(VendaItemNcm ncm)
        {
            Ncm = ncm;
        }

        public ValorAproximado ObterValorAproximado()
        {
            return CalculoValorAproximado.CalcularValorAproximado(this);
        }
    }
}
