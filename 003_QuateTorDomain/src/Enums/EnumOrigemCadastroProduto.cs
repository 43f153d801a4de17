namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// De onde veio o cadastro do produto.
    /// </summary>
    public enum EnumOrigemCadastroProduto
    {
        Digitada = 0,
        Extraida = 1
    }
}
