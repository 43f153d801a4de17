/*
 * Lists the four kinds of registered address, numbered 0 to 3.
 */
namespace RalsaLia.Common.ValueObjects.Enderecos
{
    public enum TipoCadastro
    {
        Cobranca = 0,
        Correspondencia = 1,
        Entrega = 2,
        Obra = 3
    }
}
