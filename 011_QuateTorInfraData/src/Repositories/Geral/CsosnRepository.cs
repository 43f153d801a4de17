/*
 * Serves a fixed in-memory list of five CSOSN codes with descriptions, built when the repository
 * is constructed; no database is read or written. Both lookups search that list.
 */
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using System.Collections.Generic;
using System.Linq;
namespace QuateTor.Infra.Data.Repositories.Geral
{
    public class CsosnRepository : ICsosnRepository
    {
        /// <summary>
        /// Filled once in the constructor; each repository instance holds its own list.
        /// </summary>
        private ICollection<Csosn> _csosns;

        public CsosnRepository()
        {
            PreencherProdutoCsosn();
        }

        private void PreencherProdutoCsosn()
        {
            _csosns = new List<Csosn>();

            _csosns.Add(new Csosn() { CsosnId = "102", Descricao = "Tributada pelo Simples Nacional sem permissão de crédito", Ativo = true });
            _csosns.Add(new Csosn() { CsosnId = "300", Descricao = "Imune", Ativo = true });
            _csosns.Add(new Csosn() { CsosnId = "400", Descricao = "Não tributada pelo Simples Nacional", Ativo = true });
            _csosns.Add(new Csosn() { CsosnId = "500", Descricao = "ICMS cobrado anteriormente por substituição tributária", Ativo = true });
            _csosns.Add(new Csosn() { CsosnId = "900", Descricao = "Outros", Ativo = true }); 
        } 

        public Csosn ObterPorId(string csosnId)
        {
            // Exact, case-sensitive match on the code: "102" finds its entry, while "0102" or null
            // finds nothing and returns null.
            return _csosns.FirstOrDefault(x => x.CsosnId == csosnId);
        }

        public IEnumerable<Csosn> ObterTodos()
        {
            // Returns the stored collection itself rather than a copy.
            return _csosns;
        }
    }
}
