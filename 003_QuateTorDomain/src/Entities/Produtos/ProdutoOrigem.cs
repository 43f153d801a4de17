/*
 * Id, description and active flag; IsValid always returns true and ToString yields
 * "ProdutoOrigemId - Descricao", for example "A1 - Texto".
 */
namespace QuateTor.Domain.Entities.Produtos
{
    public class ProdutoOrigem
    {
        public string ProdutoOrigemId { get; set; }
        public string Descricao { get; set; }
        public bool Ativo { get; set; }

        public bool IsValid()
        {
            return true;
        }

        public override string ToString()
        {
            return string.Format("{0} - {1}", ProdutoOrigemId, Descricao);
        }
    }
}
