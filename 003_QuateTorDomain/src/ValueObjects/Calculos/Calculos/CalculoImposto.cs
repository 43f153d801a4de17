/*
 * Fills the ICMS, PIS and COFINS results and the CFOP of a list of sale items for one company
 * configuration. The constructors only store the items; ObterImposto does the work, writing into
 * each item in place and returning those same instances in their original order.
 */
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.ValueObjects.Calculos.Cofins;
using QuateTor.Domain.ValueObjects.Calculos.Icms;
using QuateTor.Domain.ValueObjects.Calculos.Pis;

namespace QuateTor.Domain.ValueObjects.Calculos.Calculos
{
    public class CalculoImposto
    {
        private ICollection<VendaItem> _cupomFicalItens;
        private EmpresaConfiguracao _empresaConfiguracao;

        /// <summary>
        /// ToList copies the sequence once, so the set of items is fixed here even if the source
        /// later changes; a null sequence throws.
        /// </summary>
        public CalculoImposto(IEnumerable<VendaItem> cupomFicalItens, EmpresaConfiguracao empresaConfiguracao)
        {
            _cupomFicalItens = cupomFicalItens.ToList();
            _empresaConfiguracao = empresaConfiguracao;
        }

        public CalculoImposto(VendaItem cupomFicalItem, EmpresaConfiguracao empresaConfiguracao)
        {
            _cupomFicalItens = new List<VendaItem>();
            _cupomFicalItens.Add(cupomFicalItem);
            _empresaConfiguracao = empresaConfiguracao;
        }

        public IEnumerable<VendaItem> ObterImposto()
        {
            var calculoIcms = new CalculaIcms();
            var calculoPis = new CalculaPis();
            var calculoCofins = new CalculaCofins();
            var calculoCfop = new CalculaCfop();

            var itens = new List<VendaItem>();

            // Order matters: ICMS runs before CFOP because CalculaIcms may rewrite the product's
            // CST from "50" to "90". Each item's Imposto must already exist, since its parts are
            // assigned directly.
            foreach (var cupomFicalItem in _cupomFicalItens)
            {
                cupomFicalItem.Imposto.Icms = calculoIcms.ObterIcms(cupomFicalItem, _empresaConfiguracao);
                cupomFicalItem.Imposto.Pis = calculoPis.ObterPis(cupomFicalItem, _empresaConfiguracao);
                cupomFicalItem.Imposto.Cofins = calculoCofins.ObterCofins(cupomFicalItem, _empresaConfiguracao);
                cupomFicalItem.Cfop = calculoCfop.ObterCfop(cupomFicalItem, _empresaConfiguracao);

                itens.Add(cupomFicalItem);
            }

            return itens;
        }
    }
}
