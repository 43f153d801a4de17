namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Gravidade de uma mensagem de erro.
    /// </summary>
    public enum EnumMensagemErroTipo
    {
        Normal = 0,
        Importante = 1
    }
}
