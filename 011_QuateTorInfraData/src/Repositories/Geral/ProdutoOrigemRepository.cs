/*
 * Serves a fixed in-memory table of nine product origin codes, with lookup by id and a full
 * listing. The constructor builds the table once per instance, and nothing is read from a
 * database.
 */
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Infra.Data.Repositories.Geral
{
    public class ProdutoOrigemRepository : IProdutoOrigemRepository
    {
        /// <summary>
        /// Holds the entries in insertion order, with ids "0" through "8". ObterTodos hands out
        /// this same collection object.
        /// </summary>
        ICollection<ProdutoOrigem> _origens;

        public ProdutoOrigemRepository()
        {
            PreencherProdutoOrigem();
        }

        /// <summary>
        /// Every entry is created with Ativo set to true. The ids are strings, so a lookup must
        /// match exactly: "3" finds the entry for import content above 40 %, while "03" or " 3"
        /// finds nothing.
        /// </summary>
        void PreencherProdutoOrigem()
        {
            _origens = new List<ProdutoOrigem>();
            _origens.Add(new ProdutoOrigem() { ProdutoOrigemId = "0", Descricao = "Nacional, exceto as indicadas nos códigos 3 a 5", Ativo = true });
            _origens.Add(new ProdutoOrigem() { ProdutoOrigemId = "1", Descricao = "Estrangeira - Importação direta, exceto a indicada no código 6", Ativo = true });
            _origens.Add(new ProdutoOrigem() { ProdutoOrigemId = "2", Descricao = "Estrangeira - Adquirida no mercado interno, exceto a indicada no código 7", Ativo = true });
            _origens.Add(new ProdutoOrigem() { ProdutoOrigemId = "3", Descricao = "Nacional, mercadoria ou bem com Conteúdo de Importação superior a 40 %", Ativo = true });
            _origens.Add(new ProdutoOrigem() { ProdutoOrigemId = "4", Descricao = "Nacional, cuja produção tenha sido feita em conformidade com os processos produtivos básicos de que tratam as legislações citadas nos Ajustes", Ativo = true });
            _origens.Add(new ProdutoOrigem() { ProdutoOrigemId = "5", Descricao = "Nacional, mercadoria ou bem com Conteúdo de Importação inferior ou igual a 40 %", Ativo = true });
            _origens.Add(new ProdutoOrigem() { ProdutoOrigemId = "6", Descricao = "Estrangeira - Importação direta, sem similar nacional, constante em lista da CAMEX", Ativo = true });
            _origens.Add(new ProdutoOrigem() { ProdutoOrigemId = "7", Descricao = "Estrangeira - Adquirida no mercado interno, sem similar nacional, constante em lista da CAMEX", Ativo = true });
            _origens.Add(new ProdutoOrigem() { ProdutoOrigemId = "8", Descricao = "Nacional, mercadoria ou bem com Conteúdo de Importação superior a 70 % (setenta por cento).", Ativo = true });
        }

        /// <summary>
        /// Returns null when no entry has exactly this id.
        /// </summary>
        public ProdutoOrigem ObterPorId(string produtoOrigemId)
        {
            return _origens.FirstOrDefault(x => x.ProdutoOrigemId == produtoOrigemId);
        }

        public IEnumerable<ProdutoOrigem> ObterTodos()
        {
            return _origens;
        }
    }
}
