namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Pacote do sistema contratado.
    /// </summary>
    public enum EnumPacoteSistemaTipo
    {
        PDV = 1,
        PDV_ECF = 2
    }
}
