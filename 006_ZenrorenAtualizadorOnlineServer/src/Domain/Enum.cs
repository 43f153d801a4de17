/*
 * Two enums whose values start at 1, so the default 0 matches no member.
 */
namespace Zenroren.AtualizadorOnline.Server.Domain
{
    public enum StatusAtualizacao
    {
        Beta = 1,
        Ok = 2
    }

    public enum UsuarioPermissao
    {
        Baixa = 1,
        Media = 2,
        Alta = 3,
    }

}
