namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Tabelas do controle de integração e das remessas aos PDVs.
    /// </summary>
    public enum EnumTabela
    {
        Produto = 1,
        ForCli = 2,
        Cliente = ForCli,
        ForCliEndereco = 3,
        ClientePessoaJuridica = ForCliEndereco,
        TabelaPreco = 4,
        TabelaPrecoItem = 5,
        Balanca = 6,
        BancoConta = 7,
        Cartao = 8,
        CartaoCliente = Cartao,
        ClienteCartao = Cartao,
        OperadorVendedor = 9,
        Operador = OperadorVendedor,
        Vendedor = OperadorVendedor
    }
}
