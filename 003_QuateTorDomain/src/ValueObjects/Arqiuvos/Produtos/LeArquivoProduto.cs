/*
 * Parses product remittance lines into Produto objects without validating them. In this layout the
 * reference field is 20 characters wide, so every field from the bar code on starts 10 positions
 * earlier than in the layout ImportarProduto reads. It reads up to the end of the ANP code at
 * position 417 and leaves registration origin, CEST and packaging unset.
 */
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Enums;
using System;
using System.Collections.Generic;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.Produtos
{
    public class LeArquivoProduto
    {
        public static IEnumerable<Produto> Ler(
            IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var produtos = new List<Produto>();

            // id is never changed, so all products get ProdutoId 0.
            var id = 0L;
            foreach(var exportacao in ExportacaoPdvRemessas)
            {
                var produto = new Produto();
                produto.ProdutoId = id;
                // The first 16 characters are skipped. A line shorter than 417 characters or a
                // non-numeric field throws out of Ler, and no products are returned.
                produto.ProdutoGrupoId = int.Parse(exportacao.Texto.Substring(16, 5));
                produto.Codigo = exportacao.Texto.Substring(21, 60).Trim();
                produto.ReferenciaProduto = exportacao.Texto.Substring(81, 20).Trim();
                produto.CodigoBarras = exportacao.Texto.Substring(101, 15).Trim();
                produto.Descricao = exportacao.Texto.Substring(116, 120).Trim();
                produto.UnidadeMedida = exportacao.Texto.Substring(236, 6).Trim();
                produto.ValorVenda = decimal.Parse(exportacao.Texto.Substring(242, 15).Trim());
                produto.DefinirNcm(new Ibpt { Codigo = exportacao.Texto.Substring(257, 8).Trim(), Excecao = exportacao.Texto.Substring(265, 3).Trim() });
                produto.CstIcms = exportacao.Texto.Substring(268, 2).Trim();
                produto.DefinirCsosn(new Csosn { CsosnId = exportacao.Texto.Substring(270, 3).Trim() });
                produto.AliquotaPis = decimal.Parse(exportacao.Texto.Substring(273, 10).Trim());
                produto.AliquotaCofins = decimal.Parse(exportacao.Texto.Substring(283, 10).Trim());
                produto.AliquotaIcms = decimal.Parse(exportacao.Texto.Substring(293, 10).Trim());
                produto.EstoqueAtual = decimal.Parse(exportacao.Texto.Substring(303, 10).Trim());

                EnumProdutoIrpj irpj;
                // If TryParse fails, irpj keeps the enum's default value instead of the line
                // failing.
                Enum.TryParse(exportacao.Texto.Substring(313, 1).Trim(), out irpj);
                produto.Irpj = irpj;
                
                // Only "1" marks the product as using a scale.
                produto.UsaBalanca = exportacao.Texto.Substring(314, 1).Trim().Equals("1") ? true : false;
                produto.DefinirOrigem(new ProdutoOrigem { ProdutoOrigemId = exportacao.Texto.Substring(315, 1).Trim() });
                produto.AliquotaPisReal = decimal.Parse(exportacao.Texto.Substring(316, 10).Trim());
                produto.AliquotaCofinsReal = decimal.Parse(exportacao.Texto.Substring(326, 10).Trim());

                EnumReducaoIcms reducaoIcms;
                Enum.TryParse(exportacao.Texto.Substring(336, 1).Trim(), out reducaoIcms);
                produto.ReducaoIcms = reducaoIcms;

                // The reduction percentage is read from 337 to 346, followed by CST PIS/COFINS
                // (10) and the 60-character ANP code.
                produto.ReducaoIcmsPercentual = decimal.Parse(exportacao.Texto.Substring(337, 10).Trim());
                produto.CstPisCofins = exportacao.Texto.Substring(347, 10).Trim();
                produto.CodigoAnp = exportacao.Texto.Substring(357, 60).Trim();

                produtos.Add(produto);
            }

            return produtos;
        }
    }
}
