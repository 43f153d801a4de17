/*
 * Applies exported scale remittances to the local scale service in a fixed order: a DeleteAll for
 * the Balanca table wipes everything first, then inserts, updates and deletes are replayed. Insert
 * and update lines are parsed from the fixed-width text and split by ValidaBalancas. Valid ones go
 * to the service, and invalid ones build up in BalancasInvalidos across both passes.
 */
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Geral;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.Balancas
{
    public class ImportarBalanca
    {
        private readonly IBalancaService _balancaService;

        /// <summary>
        /// Stays null when no remittance is invalid, so readers must check for null.
        /// </summary>
        public List<Balanca> BalancasInvalidos { get; private set; }

        public ImportarBalanca(IBalancaService balancaService)
        {
            _balancaService = balancaService;
        }


        public void Importar(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            // The wipe runs first so that it does not erase inserts from the same batch.
            ExcluirTodasBalancas(ExportacaoPdvRemessas);
            IncluirBalanca(ExportacaoPdvRemessas);
            AlterarBalanca(ExportacaoPdvRemessas);
            ExcluirBalanca(ExportacaoPdvRemessas);
        }


        private void IncluirBalanca(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var balancasCadastradoLista = ObterBalancas(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Insert));

            var balanca = new ValidaBalancas(balancasCadastradoLista);

            // ValidaBalancas has already built these lists, so Count() does not rerun the lazy
            // parser.
            if (balanca.BalancasValidos.Count() > 0)
                foreach (var balancaValida in balanca.BalancasValidos)
                    _balancaService.Incluir(balancaValida);

            PreencheBalancasInvalidos(balanca.BalancasInvalidos);
        }

        private void AlterarBalanca(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var balancasCadastradoLista = ObterBalancas(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Update));
            var balanca = new ValidaBalancas(balancasCadastradoLista);

            if (balanca.BalancasValidos.Count() > 0)
                foreach (var balancaValida in balanca.BalancasValidos)
                    _balancaService.Alterar(balancaValida);

            PreencheBalancasInvalidos(balanca.BalancasInvalidos);
        }

        private void ExcluirBalanca(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            // Delete lines carry only the code, so a code-only Balanca is built and only its
            // Codigo reaches the service. Count() and the loop each run the lazy parser, so every
            // delete text is parsed twice.
            var balancasCadastradoLista = ObterBalancasParaExclusao(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Delete));
            if (balancasCadastradoLista.Count() > 0)
                foreach (var balancaValida in balancasCadastradoLista)
                    _balancaService.Excluir(balancaValida.Codigo);
        }

        private void ExcluirTodasBalancas(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            // Only a DeleteAll for the Balanca table counts here.
            var exportacao = ExportacaoPdvRemessas.FirstOrDefault(x => x.Operacao == EnumOperacaoSql.DeleteAll && x.Tabela == EnumTabela.Balanca);
            if (exportacao != null)
                _balancaService.ExcluirTodos();
        }

        private void PreencheBalancasInvalidos(IEnumerable<Balanca> balancas)
        {
            // Replaces the list when it is null or empty and appends otherwise, so the invalid
            // scales from the insert and update passes end up together.
            if (balancas.Count() == 0)
                return;
            else if (BalancasInvalidos == null || BalancasInvalidos.Count() == 0)
                BalancasInvalidos = balancas.ToList();
            else
                foreach (var balanca in balancas)
                    BalancasInvalidos.Add(balanca);
        }

        private IEnumerable<Balanca> ObterBalancas(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            foreach (var exportacaoPdvRemessa in ExportacaoPdvRemessas)
            {
                EnumBalancaTipo balancaTipo;
                // The offsets match the export layout, with the type at positions 83–84. If
                // TryParse fails, balancaTipo stays at the enum default and no error is raised. A
                // text shorter than 85 characters makes Substring throw.
                Enum.TryParse(exportacaoPdvRemessa.Texto.Substring(83, 2).Trim(), true, out balancaTipo);
                // Yielded lazily, so parsing happens only as ValidaBalancas enumerates, and a
                // non-numeric field throws FormatException at that point.
                yield return new Balanca
                {
                    Codigo = int.Parse(exportacaoPdvRemessa.Texto.Substring(0, 5).Trim()),
                    Descricao = exportacaoPdvRemessa.Texto.Substring(5, 70).Trim(),
                    DigitoInicial = int.Parse(exportacaoPdvRemessa.Texto.Substring(75, 2).Trim()),
                    QtdeDigitoCodigoProduto = int.Parse(exportacaoPdvRemessa.Texto.Substring(77, 2).Trim()),
                    QtdeDigitoValorProduto = int.Parse(exportacaoPdvRemessa.Texto.Substring(79, 2).Trim()),
                    QtdeCasasDecimaisValorProduto = int.Parse(exportacaoPdvRemessa.Texto.Substring(81, 2).Trim()),
                    BalancaTipo = balancaTipo
                };
            }
        }

        private IEnumerable<Balanca> ObterBalancasParaExclusao(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            foreach (var exportacaoPdvRemessa in ExportacaoPdvRemessas)
                yield return new Balanca { Codigo = int.Parse(exportacaoPdvRemessa.Texto.Trim()) };
        }
    }
}
