namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Situação de um envio de e-mail.
    /// </summary>
    public enum EnumEmailControleStatus
    {
        Enviando = 1,
        Sucesso = 2,
        Erro = 3,
        Cancelado = 4
    }
}
