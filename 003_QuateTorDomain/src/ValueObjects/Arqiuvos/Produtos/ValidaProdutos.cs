/*
 * Splits products into valid and invalid lists during construction, so both lists are filled when
 * the constructor returns. Each product is first given the company, then validated by
 * ProdutoValidation for that company. The result is stored on the product, and IsValid decides
 * which list it joins.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Validation.Produtos;
using System.Collections.Generic;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.Produtos
{
    public class ValidaProdutos
    {
        private Empresa _empresa;
        public List<Produto> ProdutosValidos { get; private set; }
        public List<Produto> ProdutosInvalidos { get; private set; }

        public ValidaProdutos(
            IEnumerable<Produto> produtosParaValidar,
            Empresa empresa)
        {
            _empresa = empresa;

            Validar(produtosParaValidar);
        }

        private void Validar(IEnumerable<Produto> ProdutosValidar)
        {
            ProdutosValidos = new List<Produto>();
            ProdutosInvalidos = new List<Produto>();
            foreach (var produto in ProdutosValidar)
            {
                ProdutoEmpresa.DefinirEmpresa(produto, _empresa);

                produto.ValidationResult = new ProdutoValidation(_empresa).Validate(produto);

                if (produto.IsValid())
                {
                    ProdutosValidos.Add(produto);
                }
                else
                {
                    ProdutosInvalidos.Add(produto);
                }
            }
        }
    }
}
