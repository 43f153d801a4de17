/*
 * Manages the export shipment records sent to PDVs, keyed by lot string, PDV number and table,
 * with every call forwarded to the injected repository and no checks added. IncluiLotePorPdv
 * registers a lot for one PDV, IncluirMuitos stores a batch of records, ObterTodosPorLoteEPdv
 * reads them back for one lot and PDV, and ExcluirPorLotePdvETabela deletes by all three keys. The
 * ExcluirTodas and ExcluirTodos methods clear one table each, using the same eight EnumTabela
 * values that ControleIntegracaoPdvService clears.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Financeiro.Exportacao;
using QuateTor.Domain.Interfaces.Services.Financeiro.Exportacao;

namespace QuateTor.Domain.Services.Financeiro.Exportacao
{
    public class ExportacaoPdvRemessaService : IExportacaoPdvRemessaService
    {
        private readonly IExportacaoPdvRemessaRepository _exportacaoPdvRemessaRepository;

        public ExportacaoPdvRemessaService(IExportacaoPdvRemessaRepository exportacaoPdvRemessaRepository)
        {
            _exportacaoPdvRemessaRepository = exportacaoPdvRemessaRepository;
        }

        /// <summary>
        /// Takes lot, PDV and table together where the ExcluirTodos wrappers take only a table,
        /// making it the narrow counterpart to them.
        /// </summary>
        public void ExcluirPorLotePdvETabela(string loteUnico, int numeroPdv, EnumTabela tabela)
        {
            _exportacaoPdvRemessaRepository.ExcluirPorLotePdvETabela(loteUnico, numeroPdv, tabela);
        }

        public void ExcluirTodosProdutos()
        {
            _exportacaoPdvRemessaRepository.ExcluirTodos(EnumTabela.Produto);
        }

        public void ExcluirTodosClientes()
        {
            _exportacaoPdvRemessaRepository.ExcluirTodos(EnumTabela.ForCli);
        }

        public void ExcluirTodasTabelasPrecos()
        {
            _exportacaoPdvRemessaRepository.ExcluirTodos(EnumTabela.TabelaPreco);
        }

        public void ExcluirTodasTabelasPrecosItem()
        {
            _exportacaoPdvRemessaRepository.ExcluirTodos(EnumTabela.TabelaPrecoItem);
        }

        public void ExcluirTodasBalancas()
        {
            _exportacaoPdvRemessaRepository.ExcluirTodos(EnumTabela.Balanca);
        }

        public void IncluiLotePorPdv(string loteUnico, int numeroPdv)
        {
            _exportacaoPdvRemessaRepository.IncluiLotePorPdv(loteUnico, numeroPdv);
        }


        /// <summary>
        /// The batch is handed over whole, with no empty or null check here.
        /// </summary>
        public void IncluirMuitos(IEnumerable<ExportacaoPdvRemessa> Arquivos)
        {
            _exportacaoPdvRemessaRepository.IncluirMuitos(Arquivos);
        }

        public IEnumerable<ExportacaoPdvRemessa> ObterTodos()
        {
            return _exportacaoPdvRemessaRepository.ObterTodos();
        }

        public IEnumerable<ExportacaoPdvRemessa> ObterTodosPorLoteEPdv(string loteUnico, int numeroPdv)
        {
            return _exportacaoPdvRemessaRepository.ObterTodosPorLoteEPdv(loteUnico, numeroPdv);
        }

        /// <summary>
        /// Pure pass-through; any check on whether the table is present is made by the repository.
        /// </summary>
        public bool VerificarExistenciaTabelaExportacaoPdvRemessa()
        {
            return _exportacaoPdvRemessaRepository.VerificarExistenciaTabelaExportacaoPdvRemessa();
        }

        public void ExcluirTodasBancoContas()
        {
            _exportacaoPdvRemessaRepository.ExcluirTodos(EnumTabela.BancoConta);
        }

        public void ExcluirTodosCartoesClientes()
        {
            _exportacaoPdvRemessaRepository.ExcluirTodos(EnumTabela.Cartao);
        }

        public void ExcluirTodosOperadores()
        {
            _exportacaoPdvRemessaRepository.ExcluirTodos(EnumTabela.OperadorVendedor);
        }


    }
}
