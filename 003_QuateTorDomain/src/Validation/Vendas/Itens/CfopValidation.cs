namespace QuateTor.Domain.Validation.Vendas.Itens
{
    /// <summary>
    /// Only the sale CFOP codes listed here are accepted; any other code fails.
    /// </summary>
    public class CfopValidation
    {
        public static bool CfopValidar(int cfop)
        {
            switch (cfop)
            {
                case 5101: //Venda de produção do estabelecimento
                    return true;
                case 5102: //Venda de mercadoria adquirida ou recebida de terceiros
                    return true;
                case 5103: //Venda de Produção do estabelecimento efetuada fora do estabelecimento
                    return true;
                case 5405: //Venda de mercadoria adquirida ou recebida de terceiros em operação com mercadoria sujeita ao regime de substituição tributária, na condição de contribuinte substituído
                    return true;
                // 5933 is accepted just like the other listed codes.
                case 5933:
                    return true;
                case 5656: //Venda de combustivel lubrificante para consumidor final
                    return true;
                default:
                    return false;
            }
        }
    }
}
