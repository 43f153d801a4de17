/*
 * Builds the ICMS result for one sale item. CalculaIcms is the entry point: for Simples Nacional
 * companies it validates the CSOSN and copies it with origin and rate; otherwise it validates the
 * product's CST and hands the item to one CalculaIcmsCst subclass chosen by that CST and, for CST
 * "20", by the SEFAZ transmission type. The subclasses differ in what they fill: full base and
 * tax, reduced base or rate, rate only, or just CST and origin.
 */
using System;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Produtos;
using QuateTor.Domain.ValueObjects.Calculos.Abstracoes;

namespace QuateTor.Domain.ValueObjects.Calculos.Icms
{
    /// <summary>
    /// Folds the reduction into the rate instead of the base: the effective rate replaces both
    /// ReducaoPercentual and Aliquota, and ValorBaseDeCalculo is not set.
    /// </summary>
    public class CalculaIcmsCst20SAT : CalculaIcmsCst
    {
        public override VendaItemIcms ObterIcms(VendaItem vendaItem)
        {
            var icms = new VendaItemIcms();
            icms.Cst = vendaItem.Produto.CstIcms;
            icms.Aliquota = vendaItem.Produto.AliquotaIcms;
            icms.Origem = vendaItem.Produto.Origem.ProdutoOrigemId;
            icms.ReducaoPercentual = vendaItem.Produto.ReducaoIcmsPercentual;

            if (vendaItem.Produto.ReducaoIcms == EnumReducaoIcms.Em)
            {
                // Example: rate 18 with 40 under Em gives 18 × 60 / 100 = 10.8, so item value 200
                // owes 21.6; otherwise the expression reduces to 18 × 40 / 100 = 7.2.
                icms.ReducaoPercentual = (icms.Aliquota * (100 - icms.ReducaoPercentual)) / 100;
            }
            else
            {
                icms.ReducaoPercentual = (icms.Aliquota * (100 - (100 - icms.ReducaoPercentual))) / 100;
            }

            icms.Aliquota = icms.ReducaoPercentual;
            icms.ValorImpostoDevido = (vendaItem.ValorItem * (icms.ReducaoPercentual / 100));

            return icms;
        }
    }

    public class CalculaIcms
    {
        public VendaItemIcms ObterIcms(VendaItem vendaItem, EmpresaConfiguracao empresaConfiguracao)
        {
            var vendaItemIcms = new VendaItemIcms();

            // Returns early without any CST strategy; Cst is forced empty so only Csosn identifies
            // the tax code.
            if (empresaConfiguracao.RegimeTributario == EnumRegimeTributario.SimplesNacional)
            {
                if (!CsosnValidation.CsosnValidar(vendaItem.Produto.Csosn.CsosnId))
                    throw new Exception($"CSOSN: {vendaItem.Produto.Csosn} inválido!");

                vendaItemIcms.Csosn = vendaItem.Produto.Csosn.CsosnId;
                vendaItemIcms.Origem = vendaItem.Produto.Origem.ProdutoOrigemId;
                vendaItemIcms.Aliquota = vendaItem.Produto.AliquotaIcms;
                vendaItemIcms.Cst = string.Empty;
                return vendaItemIcms;
            }

            // Rewrites the product itself, not just this result, so later readers of
            // Produto.CstIcms, such as CalculaCfop, see "90".
            if (empresaConfiguracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.Gerenciador && vendaItem.Produto.CstIcms == "50")
               vendaItem.Produto.CstIcms = "90";

            CalculaIcmsCst calculaIcmsCst = null;
            // Validation runs after the rewrite, so it checks the CST actually used; an invalid
            // code throws before any strategy is built.
            if (!CstIcmsValidation.CstIcmsValidar(vendaItem.Produto.CstIcms))
                throw new Exception($"CST ICMS: {vendaItem.Produto.CstIcms} inválido!");

            vendaItemIcms.Csosn = string.Empty;

            switch (vendaItem.Produto.CstIcms)
            {
                case "00":
                    calculaIcmsCst = new CalculaIcmsCst00();
                    break;
                case "20":
                    // Only CST "20" depends on the transmission type: SAT gets the rate-reduction
                    // variant, every other type the base-reduction one.
                    calculaIcmsCst = empresaConfiguracao.TipoTransmissaoSefaz == EnumTipoTransmissaoSefaz.SAT ? new CalculaIcmsCst20SAT() : new CalculaIcmsCst20();
                    break;
                case "40":
                    calculaIcmsCst = new CalculaIcmsCst40();
                    break;
                case "41":
                    calculaIcmsCst = new CalculaIcmsCst41();
                    break;
                case "60":
                    calculaIcmsCst = new CalculaIcmsCst60();
                    break;
                case "90":
                    calculaIcmsCst = new CalculaIcmsCst90();
                    break;
            }

            // The strategy's own new object replaces vendaItemIcms, so the empty Csosn assigned
            // above is not part of the returned result.
            vendaItemIcms = calculaIcmsCst.ObterIcms(vendaItem);

            return vendaItemIcms;
        }
    }

    public class CalculaIcmsCst00 : CalculaIcmsCst
    {
        /// <summary>
        /// Full base: value 50 at rate 18 gives base 50 and tax 9.
        /// </summary>
        public override VendaItemIcms ObterIcms(VendaItem vendaItem)
        {
            var icms = new VendaItemIcms()
            {
                Origem = vendaItem.Produto.Origem.ProdutoOrigemId,
                Cst = vendaItem.Produto.CstIcms,
                Aliquota = vendaItem.Produto.AliquotaIcms,
                ValorBaseDeCalculo = vendaItem.ValorItem,
                ValorImpostoDevido = (vendaItem.ValorItem * (vendaItem.Produto.AliquotaIcms / 100))
            };

            return icms;
        }
    }

    public class CalculaIcmsCst20 : CalculaIcmsCst
    {
        public override VendaItemIcms ObterIcms(VendaItem vendaItem)
        {
            var icms = new VendaItemIcms();
            icms.Cst = vendaItem.Produto.CstIcms;
            icms.Aliquota = vendaItem.Produto.AliquotaIcms;
            icms.Origem = vendaItem.Produto.Origem.ProdutoOrigemId;
            icms.ReducaoPercentual = vendaItem.Produto.ReducaoIcmsPercentual;

            // Em subtracts the reduction from the item value, otherwise the percentage itself sets
            // the base: value 200, reduction 40, rate 18 gives base 120 and tax 21.6 under Em,
            // base 80 and tax 14.4 otherwise.
            if (vendaItem.Produto.ReducaoIcms == EnumReducaoIcms.Em)
            {
                icms.ValorBaseDeCalculo = vendaItem.ValorItem - ((vendaItem.ValorItem * icms.ReducaoPercentual) / 100);
            }
            else
            {
                icms.ValorBaseDeCalculo = (vendaItem.ValorItem * icms.ReducaoPercentual) / 100;
            }

            icms.ValorImpostoDevido = (icms.ValorBaseDeCalculo * (vendaItem.Produto.AliquotaIcms / 100));
            return icms;
        }
    }

    public class CalculaIcmsCst40 : CalculaIcmsCst
    {
        /// <summary>
        /// Fills only CST and origin; rate, base and tax keep their defaults, as in the CST 41 and
        /// 60 strategies.
        /// </summary>
        public override VendaItemIcms ObterIcms(VendaItem vendaItem)
        {
            var icms = new VendaItemIcms()
            {
                Cst = vendaItem.Produto.CstIcms,
                Origem = vendaItem.Produto.Origem.ProdutoOrigemId
            };
            return icms;
        }
    }

    public class CalculaIcmsCst41 : CalculaIcmsCst
    {
        public override VendaItemIcms ObterIcms(VendaItem vendaItem)
        {
            var icms = new VendaItemIcms()
            {
                Cst = vendaItem.Produto.CstIcms,
                Origem = vendaItem.Produto.Origem.ProdutoOrigemId
            };

            return icms;
        }
    }

    public class CalculaIcmsCst60 : CalculaIcmsCst
    {
        public override VendaItemIcms ObterIcms(VendaItem vendaItem)
        {
            var icms = new VendaItemIcms()
            {
                Cst = vendaItem.Produto.CstIcms,
                Origem = vendaItem.Produto.Origem.ProdutoOrigemId
            };

            return icms;
        }
    }

    public class CalculaIcmsCst90 : CalculaIcmsCst
    {
        /// <summary>
        /// Copies the rate but computes no base or tax.
        /// </summary>
        public override VendaItemIcms ObterIcms(VendaItem vendaItem)
        {
            var icms = new VendaItemIcms()
            {
                Cst = vendaItem.Produto.CstIcms,
                Origem = vendaItem.Produto.Origem.ProdutoOrigemId,
                Aliquota = vendaItem.Produto.AliquotaIcms
            };

            return icms;
        }
    }
}
