using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Pdvs
{
    /// <summary>
    /// Sale items: discounts, surcharges and other expenses, set per item or prorated across items.
    /// </summary>
    public interface IVendaItemService
    {
        VendaItem Incluir(VendaItem item);

        /// <summary>
        /// Esse método recebe o item de venda que vai ter o desconto definido. Os atributos desconto e valor venda serão setados no campo valorBrutoDesconto do item de venda.
        /// </summary>
        /// <param name="item"></param>
        void DefinirDesconto(VendaItem item);

        /// <summary>
        /// Esse método recebe todos os itens de venda que vão ter o desconto definido pelo parâmetro. Os atributos desconto e valor venda serão setados no campo 
        /// valorBrutoDesconto de cada item da venda.
        /// </summary>
        /// <param name="itens"></param>
        void DefinirDescontoRatiado(IEnumerable<VendaItem> itens);

        /// <summary>
        /// Esse método recebe o item de venda que vai ter o acréscimo definido. Os atributos desconto e valor venda serão setados no campo valorBrutoDesconto do item de venda.
        /// </summary>
        /// <param name="item"></param>
        void DefinirAcrescimo(VendaItem item);

        /// <summary>
        /// Esse método recebe todos os itens de venda que vão ter o acréscimo definido pelo parâmetro. Os atributos acréscimo e valor venda serão setados no campo 
        /// valorBrutoDesconto de cada item da venda.
        /// </summary>
        /// <param name="itens"></param>
        void DefinirAcrescimoRatiado(IEnumerable<VendaItem> itens);

        /// <summary>
        /// Esse método recebe todos os itens de venda que vão ter o valor outros despesas definido pelo parâmetro. O valor o valor outros despesas será 
        /// setados no campo valorBrutoDesconto de cada item da venda.
        /// </summary>
        /// <param name="itens"></param>
        void DefinirValorOutro(IEnumerable<VendaItem> itens);

        /// <summary>
        /// Cancels a single item by its id, not the whole sale.
        /// </summary>
        void Cancelar(long itemId);

        /// <summary>
        /// Esse método recebe o valor bruto e calcula a porcentagem ou o valor em real informado. Esse valor bruto é o valor total que seria pago caso não fosse desconto algum.
        /// Esse método serve tanto para itens de venda e para a venda.
        /// </summary>
        /// <param name="regraCalculo"></param>
        /// <param name="valorBruto"></param>
        /// <param name="valorPorcentagem"></param>
        /// <param name="valorReal"></param>
        /// <returns></returns>
        decimal CalcularDesconto(EnumRegraCalculo regraCalculo, decimal valorBruto, decimal valorPorcentagem = 0M, decimal valorReal = 0M);
    }
}
