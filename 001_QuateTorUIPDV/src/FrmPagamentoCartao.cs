using System.Collections.Generic;
using QuateTor.Domain.Entities.FluxosCaixa;

namespace QuateTor.UI.PDV
{
    /// <summary>The card (acquirer) of a card payment, when the payment method has several.</summary>
    public class FrmPagamentoCartao : FrmSelecao<Cartao>
    {
        public Cartao cartaoSelecionado = new Cartao();

        public FrmPagamentoCartao(IEnumerable<Cartao> cartoes) : base("Cartão")
        {
            Listar(cartoes);
        }

        protected override void Selecionar(Cartao registro)
        {
            cartaoSelecionado = registro;
        }
    }
}
