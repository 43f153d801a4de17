/*
 * Builds the PIS record for one sale item. Under Simples Nacional it returns only CST "49" without
 * reading the product. Under any other regime it validates the product's CstPisCofins, throws when
 * validation fails, and delegates to the CalculaPisCst subclass for that code, returning its
 * result unchanged. The product code is the same one CalculaCofins uses, so PIS and COFINS always
 * receive matching CSTs.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.ValueObjects.Calculos.Abstracoes;
using QuateTor.Domain.Validation.Produtos;
using System;

namespace QuateTor.Domain.ValueObjects.Calculos.Pis
{
    public class CalculaPis
    {
        public VendaItemPis ObterPis(VendaItem vendaItem, EmpresaConfiguracao empresaConfiguracao)
        {
            var vendaItemPis = new VendaItemPis();

            CalculaPisCst calculaPisCst = null;

            // The regime check comes before validation, so Simples Nacional items never raise the
            // invalid-CST exception.
            if (empresaConfiguracao.RegimeTributario == EnumRegimeTributario.SimplesNacional)
            {
                vendaItemPis.Cst = "49";
            }
            else
            {

                bool retornoValidacaoCstPisCofins = CstPisCofinsValidation.CstPisCofinsValidar(vendaItem.Produto.CstPisCofins);

                if (!retornoValidacaoCstPisCofins)
                    throw new Exception("CST PIS: " + vendaItem.Produto.CstPisCofins + " inválido!");

                switch (vendaItem.Produto.CstPisCofins)
                {

                    case "01": calculaPisCst = new CalculaPisCst01(); break;

                    case "02": calculaPisCst = new CalculaPisCst02(); break;

                    case "03": calculaPisCst = new CalculaPisCst03(); break;

                    case "04": calculaPisCst = new CalculaPisCst04(); break;

                    case "05": calculaPisCst = new CalculaPisCst05(); break;

                    case "06": calculaPisCst = new CalculaPisCst06(); break;

                    case "07": calculaPisCst = new CalculaPisCst07(); break;

                    case "08": calculaPisCst = new CalculaPisCst08(); break;

                    case "09": calculaPisCst = new CalculaPisCst09(); break;

                    case "49": calculaPisCst = new CalculaPisCst49(); break;

                    case "99": calculaPisCst = new CalculaPisCst99(); break;
                }

                // The calculator's record replaces the empty one created at the top of the method.
                vendaItemPis = calculaPisCst.ObterPis(vendaItem, empresaConfiguracao);
            }

            return vendaItemPis;
        }
    }
}
