/*
 * Line-of-business codes for a company, numbered 0 to 25 with no gaps, where 0 is the catch-all
 * Outros. Every member carries an explicit number, so renumbering one changes what any persisted
 * integer means.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Empresas
{
    public enum EmpresaAtividade
    {
        Outros = 0,
        AutoPecas = 1,
        Grafica = 2,
        Papelaria = 3,
        Locacao = 4,
        Otica = 5,
        Construtora = 6,
        Transportadora = 7,
        Frutaria = 8,
        Cosmeticos = 9,
        IndustricaCalcados = 10,
        IndustriaAlimentos = 11,
        MoteresEletricos = 12,
        Funeraria = 13,
        RetificaMotores = 14,
        Distribuidora = 15,
        IndustriaEtiquetasAdesivos = 16,
        Veterinaria = 17,
        VendaAutomoveis = 18,
        RestauranteLanchonete = 19,
        Consignacao = 20,
        Gourmet = 21,
        ArCondicionado = 22,
        Espetinho = 23,
        Vestuario = 24,
        NfeCfeNfce = 25
    }
}
