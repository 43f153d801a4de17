/*
 * Tests ProdutoFichaEstoqueService with one in-memory object standing in for the company, product
 * and stock-record repositories. A stock record is stored only when its ids are non-zero and point
 * to a registered company and to a product in that group. The stored record takes its packaging
 * from the product.
 */
using System.Linq;
using RalsaLia.Financeiro.Domain.Domain.Empresas;
using RalsaLia.Financeiro.Domain.Domain.Produtos;
using RalsaLia.Financeiro.Domain.Services.Produtos;
using Xunit;

namespace QuateTor.Tests.Financeiro
{
    public class ProdutoFichaEstoqueTests
    {
        /// <summary>
        /// The setup holds company 1 and product 7 in group 2, whose packaging is 3.
        /// </summary>
        private static EstoqueRepositorioMemoria Repositorio()
        {
            var repositorio = new EstoqueRepositorioMemoria();
            repositorio.Empresas.Add(new Empresa { EmpresaId = 1 });
            var produto = new Produto { ProdutoId = 7 };
            produto.ProdutoGrupo.ProdutoGrupoId = 2;
            produto.Embalagem.EmbalagemId = 3;
            repositorio.Produtos.Add(produto);
            return repositorio;
        }

        /// <summary>
        /// The record's packaging is set to 50, different from the product's 3, so the test can see
        /// it replaced. Every record here uses CFe 99.
        /// </summary>
        private static ProdutoFichaEstoque Ficha(int empresaId, int produtoId, int grupoId)
        {
            var ficha = new ProdutoFichaEstoque { EmpresaId = empresaId, ProdutoId = produtoId, ProdutoGrupoId = grupoId, CfeId = 99, TipoRegistro = ProdutoFichaEstoqueTipoRegistro.RegistrosSaidas };
            ficha.Embalagem.EmbalagemId = 50;
            return ficha;
        }

        [Fact]
        public void Incluir_GravaComAEmbalagemDoProduto()
        {
            var repositorio = Repositorio();
            // The same object is passed as each of the three repositories the service needs.
            var service = new ProdutoFichaEstoqueService(repositorio, repositorio, repositorio);

            var ficha = service.Incluir(Ficha(1, 7, 2));

            Assert.True(ficha.ValidationResult.IsValid);
            // The stored packaging is 3, the product's, not the 50 the record arrived with.
            Assert.Equal(3, repositorio.Fichas.Single().Embalagem.EmbalagemId);
            Assert.True(service.ExisteProdutoFichaEstoque(1, 99));
        }

        [Fact]
        public void Incluir_RecusaIdsZeradosSemConsultarOCadastro()
        {
            var repositorio = Repositorio();
            // All three ids are zero. The three errors must come in this order, and nothing is
            // stored.
            var ficha = new ProdutoFichaEstoqueService(repositorio, repositorio, repositorio).Incluir(Ficha(0, 0, 0));

            Assert.Equal(new[] { "Empresa inválida !", "Produto inválido !", "Produto Grupo inválido !" }, ficha.ValidationResult.Erros.Select(e => e.Message));
            Assert.Empty(repositorio.Fichas);
        }

        [Fact]
        public void Incluir_RecusaEmpresaEProdutoNaoCadastrados()
        {
            var repositorio = Repositorio();
            // Company 4 doesn't exist. Product 7 exists only in group 2, so the lookup with group
            // 9 finds nothing. There is no group error, since the ids are non-zero.
            var ficha = new ProdutoFichaEstoqueService(repositorio, repositorio, repositorio).Incluir(Ficha(4, 7, 9));

            Assert.Equal(new[] { "Empresa não cadastrada !", "Produto não cadastrado !" }, ficha.ValidationResult.Erros.Select(e => e.Message));
            Assert.Empty(repositorio.Fichas);
        }

        [Fact]
        public void Embalagem_ExigeFatorEQuantidadeMaioresQueZero()
        {
            // A factor of 1 passes, but a quantity of 0 gives exactly one error.
            var embalagem = new ProdutoFichaEstoqueEmbalagem { Fator = 1, Quantidade = 0 };

            Assert.False(embalagem.IsValid());
            Assert.Equal("Quantidade da embalagem de ser maior que zero!", embalagem.ValidationResult.Erros.Single().Message);
        }
    }
}
