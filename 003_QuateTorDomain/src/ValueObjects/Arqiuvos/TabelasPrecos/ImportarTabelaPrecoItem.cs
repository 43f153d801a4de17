/*
 * Applies a batch of price-table item remittance records through the item service, handling
 * inserts, then updates, then deletes. Each step picks its records by Operacao alone, so the
 * caller must pass only item records. Unlike the price-table importer it has no DeleteAll step.
 * Insert and update text is parsed at fixed offsets and passed through ValidaTabelaPrecoItem, and
 * rejected items build up in TabelaPrecosItemInvalidas across both steps. A parse failure throws
 * and leaves the earlier steps applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Entities.TabelasPreco;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Domain.ValueObjects.Arqiuvos.Produtos;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.TabelasPrecos
{
    public class ImportarTabelaPrecoItem
    {
        private readonly ITabelaPrecoItemService _tabelaPrecoItemService;
        /// <summary>
        /// Null until a step reports an invalid item, and never reset between calls on the same
        /// instance.
        /// </summary>
        public List<TabelaPrecoItem> TabelaPrecosItemInvalidas { get; private set; }

        public ImportarTabelaPrecoItem(ITabelaPrecoItemService tabelaPrecoItemService)
        {
            _tabelaPrecoItemService = tabelaPrecoItemService;
        }

        public void Importar(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            IncluirTabelaPrecoItem(ExportacaoPdvRemessas);
            AlterarTabelaPrecoItem(ExportacaoPdvRemessas);
            ExcluirTabelaPrecoItem(ExportacaoPdvRemessas);
        }

        private void IncluirTabelaPrecoItem(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var TabelasPrecos = ObterTabelasPrecos(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Insert));

            var TabelasPrecosValidadosInclusos = new ValidaTabelaPrecoItem(TabelasPrecos);

            // If any item is valid, only the valid items are passed on together.
            if (TabelasPrecosValidadosInclusos.TabelasPrecosItemValidos.Count() > 0)
            {
                _tabelaPrecoItemService.Incluir(TabelasPrecosValidadosInclusos.TabelasPrecosItemValidos);
            }

            PreencheTabelasPrecosInvalidos(TabelasPrecosValidadosInclusos.TabelasPrecosItemInvalidos);
        }

        private void AlterarTabelaPrecoItem(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var TabelasPrecos = ObterTabelasPrecos(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Update));
            var TabelasPrecosValidadosInclusos = new ValidaTabelaPrecoItem(TabelasPrecos);

            if (TabelasPrecosValidadosInclusos.TabelasPrecosItemValidos.Count() > 0)
            {
                _tabelaPrecoItemService.Alterar(TabelasPrecos);
            }
            PreencheTabelasPrecosInvalidos(TabelasPrecosValidadosInclusos.TabelasPrecosItemInvalidos);
        }

        private void ExcluirTabelaPrecoItem(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            // Delete records hold only the item id and skip validation.
            var TabelasPrecos = ObterTabelasPrecosParaExclusao(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Delete));

            if (TabelasPrecos.Count() > 0)
            {
                _tabelaPrecoItemService.Excluir(TabelasPrecos);
            }
        }

        private void PreencheTabelasPrecosInvalidos(IEnumerable<TabelaPrecoItem> TabelasPrecosItem)
        {
            if (TabelasPrecosItem.Count() == 0)
                return;

            // The first non-empty batch becomes a new list, and later batches are appended to it.
            if (TabelaPrecosItemInvalidas == null || TabelaPrecosItemInvalidas.Count() == 0)
            {
                TabelaPrecosItemInvalidas = TabelasPrecosItem.ToList();
                return;
            }

            foreach (var TabelasPrecosItemInvalido in TabelasPrecosItem)
                TabelaPrecosItemInvalidas.Add(TabelasPrecosItemInvalido);
        }

        private IEnumerable<TabelaPrecoItem> ObterTabelasPrecos(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var TabelasPrecosItem = new List<TabelaPrecoItem>();

            foreach (var item in ExportacaoPdvRemessas)
            {
                var tabelaPrecoItem = new TabelaPrecoItem();
                // Offsets follow the exporter: item id at 0-4, table id at 5-9, product code at
                // 10-69, group at 70-74, packaging at 75-80 and value at 81-90. Texto must
                // therefore be at least 91 characters long, or Substring throws.
                tabelaPrecoItem.TabelaPrecoItemId = Int32.Parse(item.Texto.Substring(0, 5).Trim());
                tabelaPrecoItem.TabelaPreco.TabelaPrecoId = Int32.Parse(item.Texto.Substring(5, 5).Trim());
                tabelaPrecoItem.Produto.Codigo = item.Texto.Substring(10, 60).Trim();
                tabelaPrecoItem.Produto.ProdutoGrupoId = Int32.Parse(item.Texto.Substring(70, 5).Trim());
                // Six blank packaging characters come back as an empty string, not null.
                tabelaPrecoItem.Embalagem = item.Texto.Substring(75, 6).Trim();
                // Parsed with the current culture to match the exporter's ToString, so under en-US
                // a written "12,50" would be read as 1250.
                tabelaPrecoItem.Valor = decimal.Parse(item.Texto.Substring(81, 10).Trim());

                TabelasPrecosItem.Add(tabelaPrecoItem);
            }

            return TabelasPrecosItem;
        }

        private IEnumerable<TabelaPrecoItem> ObterTabelasPrecosParaExclusao(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var TabelasPrecosItem = new List<TabelaPrecoItem>();

            foreach (var item in ExportacaoPdvRemessas)
            {
                var tabelaPrecoItem = new TabelaPrecoItem();

                // The whole trimmed text is the item id, and no other field is set.
                tabelaPrecoItem.TabelaPrecoItemId = Int32.Parse(item.Texto.Trim());

                TabelasPrecosItem.Add(tabelaPrecoItem);
            }
            return TabelasPrecosItem;
        }

    }
}
