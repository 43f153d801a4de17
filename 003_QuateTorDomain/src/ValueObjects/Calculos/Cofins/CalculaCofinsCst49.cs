/*
 * Handles a product code of 49 for COFINS outside Simples Nacional. Only the CST is copied, and
 * base, rate and amount due keep defaults.
 */
using QuateTor.Domain.ValueObjects.Calculos.Abstracoes;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Entities.Empresas;

namespace QuateTor.Domain.ValueObjects.Calculos.Cofins
{
    public class CalculaCofinsCst49 : CalculaCofinsCst
    {
        public override VendaItemCofins ObterCofins(VendaItem vendaItem, EmpresaConfiguracao empresaConfiguracao)
        {
            var vendaItemCofins = new VendaItemCofins
            {
                Cst = vendaItem.Produto.CstPisCofins,
            };

            return vendaItemCofins;
        }
    }
}
