/*
 * Holds the name and phone of a cheque's holder, kept in Cheque.Titular.
 */
namespace QuateTor.Domain.Entities.Bancarios
{
    public class ChequeTitular
    {
        public string Nome { get; set; }
        public string Telefone { get; set; }
    }
}
