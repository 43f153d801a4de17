// Namespaces that files of this part import without using anything from them.
namespace QuateTor.Domain.ValueObjects.Calculos.FluxosCaixa.FluxosCaixa { }
namespace QuateTor.Domain.Validation.Arquivos.Produtos { }
namespace QuateTor.Domain.Validation.Arquivos.TabelasPrecos { }
