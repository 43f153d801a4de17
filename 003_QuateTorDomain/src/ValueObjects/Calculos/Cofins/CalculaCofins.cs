/*
 * Builds the COFINS record for one sale item. Under the Simples Nacional regime it returns a
 * record holding only CST "49" and never reads the product. Under any other regime it checks the
 * product's CstPisCofins with CstPisCofinsValidation and throws when that check fails. It then
 * hands the item to the CalculaCofinsCst subclass matching the code and returns that result
 * unchanged. The same product code also drives CalculaPis, so both taxes share one CST per
 * product.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.ValueObjects.Calculos.Abstracoes;
using QuateTor.Domain.Validation.Produtos;
using System;

namespace QuateTor.Domain.ValueObjects.Calculos.Cofins
{
    public class CalculaCofins
    {
        public VendaItemCofins ObterCofins(VendaItem vendaItem, EmpresaConfiguracao empresaConfiguracao)
        {
            var vendaItemCofins = new VendaItemCofins();

            CalculaCofinsCst calculaCofinsCst = null;

            // The regime test runs first, so in Simples Nacional an item whose product code would
            // fail validation still gets a record and no exception.
            if (empresaConfiguracao.RegimeTributario == EnumRegimeTributario.SimplesNacional)
            {
                vendaItemCofins.Cst = "49";
            }
            else
            {

                bool retornoValidacaoCstPisCofins = CstPisCofinsValidation.CstPisCofinsValidar(vendaItem.Produto.CstPisCofins);

                if (!retornoValidacaoCstPisCofins)
                    throw new Exception("CST COFINS: " + vendaItem.Produto.CstPisCofins + " inválido!");

                switch (vendaItem.Produto.CstPisCofins)
                {

                    case "01": calculaCofinsCst = new CalculaCofinsCst01(); break;

                    case "02": calculaCofinsCst = new CalculaCofinsCst02(); break;

                    case "03": calculaCofinsCst = new CalculaCofinsCst03(); break;

                    case "04": calculaCofinsCst = new CalculaCofinsCst04(); break;

                    case "05": calculaCofinsCst = new CalculaCofinsCst05(); break;

                    case "06": calculaCofinsCst = new CalculaCofinsCst06(); break;

                    case "07": calculaCofinsCst = new CalculaCofinsCst07(); break;

                    case "08": calculaCofinsCst = new CalculaCofinsCst08(); break;

                    case "09": calculaCofinsCst = new CalculaCofinsCst09(); break;

                    case "49": calculaCofinsCst = new CalculaCofinsCst49(); break;

                    case "99": calculaCofinsCst = new CalculaCofinsCst99(); break;
                }

                // The record returned by the chosen calculator replaces the empty one made at the
                // start.
                vendaItemCofins = calculaCofinsCst.ObterCofins(vendaItem, empresaConfiguracao);
            }

            return vendaItemCofins;
        }

    }
}
