// Namespaces that files of this part import without using anything from them.
namespace RalsaLia.Financeiro.Domain.Domain.Common { }
namespace RalsaLia.Financeiro.Domain.Specification.Usuarios { }
namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.FornecedorClientes { }
