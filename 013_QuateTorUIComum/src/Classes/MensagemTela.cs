/*
 * Fixed screen texts for the sales point. Each is a read-only static property returning a constant
 * literal, so every caller shows the same wording.
 */
namespace QuateTor.UI.Comum.Classes
{
    public class MensagemTela
    {
        public static string MensagemVendaItemCanceladoGrid { get { return "CANCELADO"; } }
        /// <summary>
        /// Mensagem1 and Mensagem2 form a two-line prompt for cancelling an item. The second tells
        /// the operator to select the item or type its sequence and press Enter.
        /// </summary>
        public static string Mensagem1FuncaoCancelaItem { get { return "CANCELAMENTO DE ITEM"; } }
        public static string Mensagem2FuncaoCancelaItem { get { return "SELECIONE O ITEM OU ENTRE COM A SEQUÊNCIA [Enter] Confirma"; } }
        public static string MensagemDigiteCodigoProduto { get { return "Digite o código ou código de barras do produto !"; } }
        public static string MensagemCPFInvalido { get { return "CPF Inválido"; } }
        public static string MensagemCNPJInvalido { get { return "CNPJ Inválido"; } }
        public static string MensagemClienteNaoLocalizado { get { return "Cliente não Localizado!"; } }
        /// <summary>
        /// Paired with MensagemClienteLocalizado2, which gives the keys: Enter keeps the found CPF
        /// and ESC goes on without one.
        /// </summary>
        public static string MensagemClienteLocalizado1 { get { return "Cliente localizado, informe CPF - NF Paulista"; } }
        public static string MensagemClienteLocalizado2 { get { return "[Enter] Mesmo CPF [ESC] Sem o CPF"; } }
        public static string MensagemNaoExisteCaixaAberto { get { return "Não Existe Caixa Aberto !"; } }
        public static string MensagemMovimentoPendente { get { return "Movimento Pendente !"; } }
        /// <summary>
        /// Asks for the customer's CPF or CNPJ for the state invoice program.
        /// </summary>
        public static string MensagemSolicitacaoCnpjContribuinte { get { return "Informe o CPF ou CNPJ para Nota Fiscal Paulista"; } }
        public static string MensagemInformeVendedor { get { return "Informe o vendedor"; } }
        public static string MensagemCaixaDisponivel { get { return "Caixa Disponivel!"; } }
    }
}
