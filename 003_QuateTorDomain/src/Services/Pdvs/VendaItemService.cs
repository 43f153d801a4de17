using DomainValidation.Validation;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.Validation.Produtos;
using QuateTor.Domain.Validation.Vendas.Itens;
using QuateTor.Domain.ValueObjects.Calculos;
using Calculos = QuateTor.Domain.ValueObjects.Calculos.Calculos;
using System.Collections.Generic;

namespace QuateTor.Domain.Services.Pdvs
{
    public class VendaItemService : IVendaItemService
    {
        private readonly IVendaItemRepository _vendaItemRepository;
        private readonly IIbptRepository _ibptRepository;

        public VendaItemService(IVendaItemRepository vendaItemRepository, IIbptRepository ibptRepository)
        {
            _vendaItemRepository = vendaItemRepository;
            _ibptRepository = ibptRepository;
        }

        /// <summary>
        ///     Incluir um Venda Item no banco de dados
        /// </summary>
        public VendaItem Incluir(VendaItem item)
        {
            // Stops early when the item's own validation fails, before any stock or product checks
            // are run.
            if (!item.IsValid()) return item;

            // Replaces any earlier ValidationResult with the product validation for the sale's
            // company.
            item.ValidationResult = new ProdutoValidation(item.Venda.Empresa).Validate(item.Produto);
            // Available stock is current stock minus the quantity of this product already on the
            // sale. For example, stock 10 with 4 already sold gives 6 to check against the new
            // quantity, under the company's negative-stock block setting.
            var EstoqueAtualZeradoNegativo = EstoqueAtualZeradoNegativoDoItemValidation.EstoqueAtualNegativoValidar(
                item.Produto.EstoqueAtual - item.Venda.ObterSomaDasQuantidadesPorProdutoCodigo(item.Produto.Codigo),
                item.Venda.Empresa.Configuracao.BloqueioEstoqueNegativoVenda, item.Quantidade);
            if (!(EstoqueAtualZeradoNegativo))
                item.ValidationResult.Add(new ValidationError(string.Format("Produto não possui estoque, estoque disponivel = {0}", item.Quantidade.ToString("N4"))));


            // The item is saved only when both the product validation and the stock check pass;
            // the repository result then replaces the item.
            if (item.ValidationResult.IsValid & EstoqueAtualZeradoNegativo)
                item = _vendaItemRepository.Incluir(item);

            return item;

        }

        /// <summary>
        ///     Cancelar o um item da venda
        /// </summary>
        /// <param name="itemId">Item a ser cancelado</param>
        public void Cancelar(long itemId)
        {
            _vendaItemRepository.Cancelar(itemId);
        }

        /// <summary>
        ///     Definir desconto para o item da venda
        /// </summary>
        /// <param name="item">Item a ser definido o desconto</param>
        public void DefinirDesconto(VendaItem item)
        {
            _vendaItemRepository.DefinirDesconto(item);
        }

        /// <summary>
        ///     Definir desconto ratiado entre os itens da Venda
        /// </summary>
        /// <param name="itens">itens da Venda</param>
        public void DefinirDescontoRatiado(IEnumerable<VendaItem> itens)
        {
            _vendaItemRepository.DefinirDescontoRatiado(itens);
        }

        /// <summary>
        ///     Definir acréscimo para o item da venda
        /// </summary>
        /// <param name="item">Item da venda</param>
        public void DefinirAcrescimo(VendaItem item)
        {
            _vendaItemRepository.DefinirAcrescimo(item);
        }

        /// <summary>
        ///     Definir acréscimo ratiado entre os itens da Venda
        /// </summary>
        /// <param name="itens">Itens da venda</param>
        public void DefinirAcrescimoRatiado(IEnumerable<VendaItem> itens)
        {
            _vendaItemRepository.DefinirAcrescimoRatiado(itens);
        }

        /// <summary>
        ///     Definir Outros Valores na Venda
        /// </summary>
        /// <param name="itens">Itens da venda</param>
        public void DefinirValorOutro(IEnumerable<VendaItem> itens)
        {
            _vendaItemRepository.DefinirValorOutro(itens);
        }

        /// <summary>
        /// Calcula Desconto Por Porcentagem
        /// </summary>
        /// <param name="regraCalculo">Regra de Cálculo</param>
        /// <param name="valorBruto">Valor Bruto</param>
        /// <param name="valorPorcentagem">Valor Porcentagem</param>
        /// <param name="valorReal">Valor Real</param>
        /// <returns>Retorna o valor calculado do desconto com base na regra do parâmetro.</returns>
        public decimal CalcularDesconto(EnumRegraCalculo regraCalculo, decimal valorBruto, decimal valorPorcentagem = 0, decimal valorReal = 0)
        {
            // Delegates to the shared calculation helper; the percentage and amount both default
            // to zero when they are not given.
            return (Calculos.Numerico.CalcularDescontoPorPorcentagem(regraCalculo, valorBruto, valorPorcentagem, valorReal));
        }
    }
}
