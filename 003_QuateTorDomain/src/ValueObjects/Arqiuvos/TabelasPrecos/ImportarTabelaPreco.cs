/*
 * Applies a batch of price-table remittance records to storage through the price-table service. If
 * the batch holds a DeleteAll record for TabelaPreco, Importar first clears every price table,
 * then handles inserts, updates and deletes in that order. Each of those steps picks its records
 * by Operacao alone, so the caller must pass only price-table records. Insert and update text is
 * parsed at fixed offsets and passed through ValidaTabelaPreco, and tables it rejects build up in
 * TabelaPrecosInvalidas across both steps. A parse failure throws and stops the remaining steps,
 * while the steps already run stay applied.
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
    public class ImportarTabelaPreco
    {
        private readonly ITabelaPrecoService _tabelaPrecoService;
        /// <summary>
        /// Stays null until a step reports at least one invalid table, and is not cleared between
        /// calls to Importar on the same instance.
        /// </summary>
        public List<TabelaPreco> TabelaPrecosInvalidas { get; private set; }

        public ImportarTabelaPreco(ITabelaPrecoService tabelaPrecoService)
        {
            _tabelaPrecoService = tabelaPrecoService;
        }

        public void Importar(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            // Clearing runs before the other steps so that it cannot remove the inserts of a full
            // reload.
            ExcluirTodasTabelasPrecos(ExportacaoPdvRemessas);

            IncluirTabelaPreco(ExportacaoPdvRemessas);
            AlterarTabelaPreco(ExportacaoPdvRemessas);
            ExcluirTabelaPreco(ExportacaoPdvRemessas);
        }

        private void IncluirTabelaPreco(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var produtos = ObterTabelasPrecos(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Insert));

            var tabelaPrecosValidadosInclusos = new ValidaTabelaPreco(produtos);

            // Only the valid records are sent, and only when at least one record is valid.
            if (tabelaPrecosValidadosInclusos.TabelasPrecosValidos.Count() > 0)
            {
                _tabelaPrecoService.IncluirMuitos(tabelaPrecosValidadosInclusos.TabelasPrecosValidos);
            }

            PreencheTabelasPrecosInvalidos(tabelaPrecosValidadosInclusos.TabelasPrecosInvalidos);
        }

        private void AlterarTabelaPreco(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var TabelasPrecos = ObterTabelasPrecos(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Update));
            var tabelaPrecosValidadosInclusos = new ValidaTabelaPreco(TabelasPrecos);

            if (tabelaPrecosValidadosInclusos.TabelasPrecosValidos.Count() > 0)
            {
                _tabelaPrecoService.AlterarMuitos(tabelaPrecosValidadosInclusos.TabelasPrecosValidos);
            }
            PreencheTabelasPrecosInvalidos(tabelaPrecosValidadosInclusos.TabelasPrecosInvalidos);
        }

        private void ExcluirTabelaPreco(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            // Delete records carry only the id, so they are parsed separately and never validated.
            var TabelasPrecos = ObterTabelasPrecosParaExclusao(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Delete));

            if (TabelasPrecos.Count() > 0)
            {
                _tabelaPrecoService.ExcluirMuitos(TabelasPrecos);
            }
        }

        private void ExcluirTodasTabelasPrecos(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            // One DeleteAll record marked for TabelaPreco is enough; DeleteAll records for other
            // tables are ignored.
            if (ExportacaoPdvRemessas.FirstOrDefault(x => x.Operacao == EnumOperacaoSql.DeleteAll && x.Tabela == EnumTabela.TabelaPreco) != null)
            {
                _tabelaPrecoService.ExcluirTodos();
            }
        }


        private void PreencheTabelasPrecosInvalidos(IEnumerable<TabelaPreco> TabelasPrecos)
        {
            if (TabelasPrecos.Count() == 0)
                return;

            // The first non-empty batch replaces the list with a copy and later batches are
            // appended, so invalid inserts come before invalid updates.
            if (TabelaPrecosInvalidas == null || TabelaPrecosInvalidas.Count() == 0)
            {
                TabelaPrecosInvalidas = TabelasPrecos.ToList();
                return;
            }

            foreach (var TabelaPreco in TabelasPrecos)
                TabelaPrecosInvalidas.Add(TabelaPreco);
        }

        private IEnumerable<TabelaPreco> ObterTabelasPrecos(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var tabelasPrecos = new List<TabelaPreco>();

            foreach (var item in ExportacaoPdvRemessas)
            {
                var tabelaPreco = new TabelaPreco();
                // Offsets follow the exporter's layout: id at 0-4, description at 5-54, company at
                // 55-57 and the active flag at 58. A Texto shorter than 59 characters makes
                // Substring throw, and a blank or non-numeric id, company or flag makes
                // Int32.Parse throw.
                tabelaPreco.TabelaPrecoId = Int32.Parse(item.Texto.Substring(0, 5).Trim());
                tabelaPreco.Descricao = item.Texto.Substring(5, 50).Trim();
                tabelaPreco.Empresa.EmpresaId = Int32.Parse(item.Texto.Substring(55, 3).Trim());
                // Flag "0" means inactive and any other digit means active, so "1" gives true.
                tabelaPreco.Ativo = Int32.Parse(item.Texto.Substring(58, 1).Trim()) == 0 ? false : true;

                tabelasPrecos.Add(tabelaPreco);
            }

            return tabelasPrecos;
        }

        private IEnumerable<TabelaPreco> ObterTabelasPrecosParaExclusao(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var TabelasPrecos = new List<TabelaPreco>();

            foreach (var item in ExportacaoPdvRemessas)
            {
                var TabelaPreco = new TabelaPreco();
                // The whole trimmed text is the table id, written from the control's Codigo on
                // export, and only the id is set.
                TabelaPreco.TabelaPrecoId = Int32.Parse(item.Texto.Trim());
                TabelasPrecos.Add(TabelaPreco);
            }
            return TabelasPrecos;
        }

    }
}
