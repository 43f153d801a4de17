/*
 * Reads a barcode printed by a scale, laid out as leading digits, then a product code, then a
 * value segment, then one final character, with the widths taken from the Balanca. The static
 * helpers slice that layout. The subclasses turn the value segment into a number: PorPeso and
 * PorUnidade divide it by 10^QtdeCasasDecimaisValorProduto, and PorPreco then also divides by the
 * product's sale price.
 */
using System;
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Produtos
{
    public abstract class ProdutoBalanca
    {
        public abstract decimal Calcular(string codigoBarrasBalanca, Balanca balanca, Produto produto = null);

        /// <summary>
        /// Example: DigitoInicial 2 (one digit), QtdeDigitoCodigoProduto 4 and barcode
        /// "2123400123459" give Substring(1, 4) = "1234".
        /// </summary>
        public static string ObterReferenciaProduto(string codigoBarrasBalanca, Balanca balanca)
        {
            return codigoBarrasBalanca.Substring(ObterQuantidadeDeDigitosIniciais(balanca), balanca.QtdeDigitoCodigoProduto);
        }

        protected static string ObterSegundaParteCodigoBarrasBalanca(string codigoBarrasBalanca, Balanca balanca)
        {
            return codigoBarrasBalanca.Substring(ObterQuantidadeDeDigitosIniciais(balanca) + balanca.QtdeDigitoCodigoProduto, balanca.QtdeDigitoValorProduto);
        }
        /// <summary>
        /// Builds "1" followed by n zeros and parses it, giving 10^n; zero or negative n gives 1.
        /// </summary>
        protected static decimal DividePelaQuantidadeDeCasasDecimais(int quantidadeDeCasasDecimais)
        {
            var matematica = "1";
            for (var i = 0; i < quantidadeDeCasasDecimais; i++)
            {
                matematica += "0";
            }

            return decimal.Parse(matematica);
        }
        protected static int ObterQuantidadeDeDigitosIniciais(Balanca balanca)
        {
            return balanca.DigitoInicial.ToString().Length;
        }
    }
    public class ProdutoBalancaPorPeso : ProdutoBalanca
    {
        public override decimal Calcular(string codigoBarrasBalanca, Balanca balanca, Produto produto = null)
        {
            // Length must equal leading digits + code digits + value digits + 1; with widths 1, 4
            // and 7 that is 13, else it throws.
            if (codigoBarrasBalanca.Length != (balanca.DigitoInicial.ToString().Length + balanca.QtdeDigitoCodigoProduto + balanca.QtdeDigitoValorProduto + 1))
            {
                throw new Exception("Produto utiliza balança, Código de Barras Inválido");
            }

            // Scales of any other type yield zero, and this is checked only after the length test.
            if (balanca.BalancaTipo != EnumBalancaTipo.Peso)
            {
                return decimal.Zero;
            }

            // For the example barcode, with 7 value digits and 3 decimals, "0012345" / 1000 =
            // 12.345.
            return decimal.Parse(ObterSegundaParteCodigoBarrasBalanca(codigoBarrasBalanca, balanca)) / DividePelaQuantidadeDeCasasDecimais(balanca.QtdeCasasDecimaisValorProduto);
        }
    }
    public class ProdutoBalancaPorPreco : ProdutoBalanca
    {
        public override decimal Calcular(string codigoBarrasBalanca, Balanca balanca, Produto produto = null)
        {
            // Requires a non-null produto with a nonzero ValorVenda. A segment of "0001500" with 2
            // decimals is 15.00, and over a ValorVenda of 10 that gives 1.5. The result is rounded
            // to three places through the current culture's "N3" text and parsed back.
            return decimal.Parse(((decimal.Parse(ObterSegundaParteCodigoBarrasBalanca(codigoBarrasBalanca, balanca)) / DividePelaQuantidadeDeCasasDecimais(balanca.QtdeCasasDecimaisValorProduto)) * 100 / produto.ValorVenda / 100).ToString("N3"));
        }
    }
    public class ProdutoBalancaPorUnidade : ProdutoBalanca
    {
        public override decimal Calcular(string codigoBarrasBalanca, Balanca balanca, Produto produto = null)
        {
            // No length check here, so a barcode that is too short makes Substring throw
            // ArgumentOutOfRangeException.
            return decimal.Parse(ObterSegundaParteCodigoBarrasBalanca(codigoBarrasBalanca, balanca)) / DividePelaQuantidadeDeCasasDecimais(balanca.QtdeCasasDecimaisValorProduto);
        }
    }
}
