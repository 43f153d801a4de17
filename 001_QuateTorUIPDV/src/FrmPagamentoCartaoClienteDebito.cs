using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Bancarios;
using QuateTor.Infra.CrossCutting.IoC;

namespace QuateTor.UI.PDV
{
    /// <summary>
    /// The company's debit card account (from the ERP) that a debit payment is credited to: chosen
    /// here only when there are several; with none the card keeps id 0 and no payment is made.
    /// </summary>
    public class FrmPagamentoCartaoClienteDebito : FrmSelecao<CartaoCliente>
    {
        private readonly List<CartaoCliente> _cartoes;
        private CartaoCliente _cartaoCliente = new CartaoCliente();

        public FrmPagamentoCartaoClienteDebito(Empresa empresa, decimal valor) : base(string.Format("Cartão de débito - {0:C}", valor))
        {
            _cartoes = CompositionRoot.Resolve<ICartaoClienteService>().ObterTodosAtivosPorEmpresa(empresa.EmpresaId).Where(x => x.TipoCartao == EnumCartaoClienteTipoCartao.Debito).ToList();
            if (_cartoes.Count == 1)
                _cartaoCliente = _cartoes[0];
            Listar(_cartoes);
        }

        public bool PrecisaSelecionarCartaoCliente()
        {
            return _cartoes.Count > 1;
        }

        public CartaoCliente ObterCartaoCliente()
        {
            return _cartaoCliente;
        }

        protected override void Selecionar(CartaoCliente registro)
        {
            _cartaoCliente = registro;
        }
    }
}
