/*
 * EmitidaNormal aliases Normal at 0; Cancelada is 1 and Aguardando is 2.
 */
namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    public enum NotaFiscalSaidaSituacaoModel
    {
        Normal,
        EmitidaNormal = Normal,
        Cancelada,
        Aguardando
    }
}
