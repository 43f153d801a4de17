/*
 * Chooses a CFOP number for one sale item from the company's tax regime and the product's tax
 * code, returning 0 when no rule matches. Simples Nacional companies are keyed on the product's
 * CSOSN, all others on its ICMS CST. Within each branch a first check maps one code through the
 * product's Irpj kind, then a switch maps the remaining codes through the company's industry and
 * outside-sale flags. CalculoImposto calls it last for each item, after ICMS, so it sees any CST
 * that CalculaIcms rewrote.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.ValueObjects.Calculos.Calculos
{
    public class CalculaCfop
    {
        /// <summary>
        /// Reads only vendaItem.Produto and a few flags of empresaConfiguracao; Produto, and Csosn
        /// on the Simples path, must be non-null. It keeps no state, so one instance can serve many
        /// items.
        /// </summary>
        public int ObterCfop(VendaItem vendaItem, EmpresaConfiguracao empresaConfiguracao)
        {
            // Stays 0 for a code outside every case below, e.g. CSOSN "101" or CST "10", and for
            // an Irpj kind other than the three listed.
            var cfop = 0;

            if (empresaConfiguracao.RegimeTributario == EnumRegimeTributario.SimplesNacional)
            {
                // The switch below has no "500" case, so the Irpj-based value set here is the
                // final result.
                if (vendaItem.Produto.Csosn.CsosnId == "500")
                {
                    switch (vendaItem.Produto.Irpj)
                    {
                        case EnumProdutoIrpj.RevendaCombustivel:
                            cfop = 5656; break;
                        case EnumProdutoIrpj.Venda:
                            cfop = 5405; break;
                        case EnumProdutoIrpj.Servico:
                            cfop = 5933; break;
                    }
                }

                switch (vendaItem.Produto.Csosn.CsosnId)
                {
                    // The outside-sale flag wins over the industry flag: an industry selling
                    // outside the establishment gets 5103, the same industry selling inside gets
                    // 5101.
                    case "102":
                        {
                            if (empresaConfiguracao.VendaForaEstabelecimento)
                                cfop = 5103;
                            else
                            {
                                if (!empresaConfiguracao.EhIndustria)
                                    cfop = 5102;
                                else
                                    cfop = 5101;
                            }
                            break;
                        }
                    // "300", "400" and "900" ignore VendaForaEstabelecimento, so an industry
                    // selling outside still gets 5101 here, unlike with "102".
                    case "300":
                        {
                            if (empresaConfiguracao.EhIndustria)
                                cfop = 5101;
                            else
                                cfop = 5102;
                            break;
                        }
                    case "400":
                        {
                            if (empresaConfiguracao.EhIndustria)
                                cfop = 5101;
                            else
                                cfop = 5102;
                            break;
                        }
                    case "900":
                        {
                            if (empresaConfiguracao.EhIndustria)
                                cfop = 5101;
                            else
                                cfop = 5102;
                            break;
                        }
                }
            }
            else
            {
                // Same Irpj mapping as CSOSN "500"; the switch below has no "60" case, so this
                // value is kept.
                if (vendaItem.Produto.CstIcms == "60")
                {
                    switch (vendaItem.Produto.Irpj)
                    {
                        case EnumProdutoIrpj.RevendaCombustivel:
                            cfop = 5656; break;
                        case EnumProdutoIrpj.Venda:
                            cfop = 5405; break;
                        case EnumProdutoIrpj.Servico:
                            cfop = 5933; break;
                    }
                }

                // Every CST listed here applies the same rule: an outside sale gives 5103,
                // otherwise an industry gives 5101 and any other company 5102. A "50" rewritten to
                // "90" by CalculaIcms therefore gets the same number either way.
                switch (vendaItem.Produto.CstIcms)
                {
                    case "00":
                        {
                            if (empresaConfiguracao.VendaForaEstabelecimento)
                                cfop = 5103;
                            else
                            {
                                if (!empresaConfiguracao.EhIndustria)
                                    cfop = 5102;
                                else
                                    cfop = 5101;
                            }
                            break;
                        }
                    case "20":
                        {
                            if (empresaConfiguracao.VendaForaEstabelecimento)
                                cfop = 5103;
                            else
                            {
                                if (empresaConfiguracao.EhIndustria)
                                    cfop = 5101;
                                else
                                    cfop = 5102;
                            }
                            break;
                        }
                    case "40":
                        {
                            if (empresaConfiguracao.VendaForaEstabelecimento)
                                cfop = 5103;
                            else
                            {
                                if (empresaConfiguracao.EhIndustria)
                                    cfop = 5101;
                                else
                                    cfop = 5102;
                            }
                            break;
                        }
                    case "41":
                        {
                            if (empresaConfiguracao.VendaForaEstabelecimento)
                                cfop = 5103;
                            else
                            {
                                if (empresaConfiguracao.EhIndustria)
                                    cfop = 5101;
                                else
                                    cfop = 5102;
                            }
                            break;
                        }
                    case "50":
                        {
                            if (empresaConfiguracao.VendaForaEstabelecimento)
                                cfop = 5103;
                            else
                            {
                                if (empresaConfiguracao.EhIndustria)
                                    cfop = 5101;
                                else
                                    cfop = 5102;
                            }
                            break;
                        }
                    case "90":
                        {
                            if (empresaConfiguracao.VendaForaEstabelecimento)
                                cfop = 5103;
                            else
                            {
                                if (empresaConfiguracao.EhIndustria)
                                    cfop = 5101;
                                else
                                    cfop = 5102;
                            }
                            break;
                        }
                }
            }

            // An unchanged 0 means no rule matched; CalculoImposto stores it on the item as is.
            return cfop;
        }
    }
}
