namespace QuateTor.Domain.Specification.Vendas.Vendas
{
    using DomainValidation.Interfaces.Specification;
    using Entities.Vendas;
    using Interfaces.Repositories;

    /// <summary>
    /// A sale may have no customer; if it has one, the customer must be registered.
    /// </summary>
    public class VendaPodePossuirClienteCadastradoSpecification : ISpecification<Venda>
    {
        private readonly IClienteRepository _clienteRepository;

        public VendaPodePossuirClienteCadastradoSpecification(IClienteRepository clienteRepository)
        {
            _clienteRepository = clienteRepository;
        }

        /// <summary>
        /// A null Cliente and a ClienteId of 0 both mean "no customer" and pass without a
        /// repository lookup.
        /// </summary>
        public bool IsSatisfiedBy(Venda venda)
        {
            //O cliente pode ser null
            if (venda.Cliente == null)
                return true;
            
            //O id do cliente pode estar vazio
            if (venda.Cliente.ClienteId == 0)
                return true;

            //Se o id do cliente não for zerado, obrigatoriamente ele deve conter um cadastro nesse id
            return _clienteRepository.ObterPorId(venda.Cliente.ClienteId) != null;
        }
    }
}
