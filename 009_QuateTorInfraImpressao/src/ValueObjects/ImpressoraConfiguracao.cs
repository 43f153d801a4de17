/*
 * Chooses the printer driver from the manufacturer and model and keeps it in a static field.
 * Constructing the class therefore selects the printer that ObterImpressora returns everywhere
 * afterwards. The Daruma branch also narrows receipt formatting to 57 columns.
 */
using QuateTor.Domain.Entities.Impressoras;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces;
using QuateTor.Infra.Impressao.Impressoras;
using QuateTor.Infra.Impressao.Impressoras.Bematech;
using QuateTor.Infra.Impressao.Impressoras.Daruma;
using QuateTor.Infra.Impressao.Impressoras.Elgin;
using QuateTor.Infra.Impressao.Impressoras.Epson;
using QuateTor.Infra.Impressao.Impressoras.Tanca;

namespace QuateTor.Infra.Impressao.ValueObjects
{
    public class ImpressoraConfiguracao 
    {
        /// <summary>
        /// Static, so each construction replaces the driver for all callers. An unmatched
        /// manufacturer or Elgin model leaves the previous value in place, or null if none was set.
        /// </summary>
        private static IImpressora _impressora;
        public ImpressoraConfiguracao(Impressora imp)
        {
            if(imp.NomeFabricante == "Nenhuma")
                _impressora = new Nenhuma();

            if (imp.NomeFabricante == "Elgin")
            {
                if (imp.ModeloImpressora == "i7")
                    _impressora = new ElginI7USB(imp);
                else if(imp.ModeloImpressora == "i9")
                    _impressora = new ElginI9USB(imp.NomeImpressora);
            }
            else if (imp.NomeFabricante == "Epson")
                _impressora = new T20(imp.Comunicacao.ToString());
            else if (imp.NomeFabricante == "Bematech")
                _impressora = new Mp4200ThPortaCom(imp.Comunicacao, imp.ModeloImpressora);
            else if (imp.NomeFabricante == "Tanca")
                _impressora = new TancaTP825USB(imp.NomeImpressora);
            else if (imp.NomeFabricante == "Daruma")
            {
                _impressora = new DR700(imp.Comunicacao.ToString());
                // Only this branch changes the column count; the other printers keep whatever
                // width was last set.
                ImpressaoFormatacao.DefinirColunas(57);
            }
        }

        public static IImpressora ObterImpressora()
        {
            return _impressora;
        }
    }
}
