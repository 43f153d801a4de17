/*
 * IPI framework kind, coded 1 to 5: immunity, suspension, exemption, reduction or other.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public enum ProdutoEnquadramentoIpiTipo
    {
        Imunidade = 1,
        Suspensao = 2,
        Isencao = 3,
        Reducao = 4,
        Outros = 5
    }
}
