namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Situação de um CF-e ou NFC-e emitido. O resumo de vendas conta os pagamentos de um CF-e
    /// pelo nome da situação ("Env..."): ToString() de um emitido dá Enviado, o primeiro dos dois
    /// nomes desse valor.
    /// </summary>
    public enum EnumCfeStatus
    {
        Gerado = 0,
        Enviado = 1,
        Aprovada = Enviado,
        Cancelado = 2,
        Cancelada = Cancelado,
        Excluido = 3,
        Excluida = Excluido
    }
}
