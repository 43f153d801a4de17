/*
 * Turns scale change-control records into remittance lines for each financial PDV. Only controls
 * for the Balanca table are used, and every PDV gets one ExportacaoPdvRemessa per control. The
 * text is a fixed-width record built from the scale, or just the code on a delete. ImportarBalanca
 * parses this same layout, so the widths here and its offsets must stay in step.
 */
using RalsaLia.Financeiro.Applications.Interfaces.Balancas;
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Enums;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.Balancas
{
    public class ExportacaoBalanca
    {
        private readonly IBalancaAppService _balancaAppService;

        public ExportacaoBalanca(IBalancaAppService balancaAppService)
        {
            _balancaAppService = balancaAppService;
        }

        public IEnumerable<ExportacaoPdvRemessa> ObterBalancasParaExportacao(IEnumerable<Balanca> balancas, IEnumerable<ControleIntegracaoPdv> controles, IEnumerable<PdvFinanceiro> pdvsFinanceiro, bool terceiros)
        {
            var balanca = new Balanca();

            var exportacoes = controles.Where(x => x.Tabela == EnumTabela.Balanca);

            var lstExportacaoPdvRemessa = new List<ExportacaoPdvRemessa>();

            var texto = "";
            foreach (var controle in exportacoes)
            {
                // Control codes are strings and are parsed to match the scale's integer code, so a
                // non-numeric code throws FormatException.
                balanca = balancas.FirstOrDefault(x => x.Codigo == int.Parse(controle.Codigo));
                foreach (var nPdv in pdvsFinanceiro)
                {
                    if (controle.Operacao != EnumOperacaoSql.Delete)
                    {
                        // The layout is code (5), description (70), then five zero-padded
                        // two-digit fields: initial digit, product code digits, value digits,
                        // decimal places and type, for 85 characters when the code and description
                        // fit.
                        texto = balanca.Codigo.ToString().PadRight(5);
                        texto += balanca.Descricao.PadRight(70);
                        texto += balanca.DigitoInicial.ToString().PadLeft(2, '0');
                        texto += balanca.QtdeDigitoCodigoProduto.ToString().PadLeft(2, '0');
                        texto += balanca.QtdeDigitoValorProduto.ToString().PadLeft(2, '0');
                        texto += balanca.QtdeCasasDecimaisValorProduto.ToString().PadLeft(2, '0');
                        // For an int-based enum, GetHashCode yields its numeric value, so type 1
                        // is written as "01".
                        texto += balanca.BalancaTipo.GetHashCode().ToString().PadLeft(2, '0');
                    }
                    var exportacaoPdvRemessa = new ExportacaoPdvRemessa
                    {
                        NomeArquivo = terceiros ? "TERCEIROS" : "INTEGRADOR_FINANCEIRO",
                        NumeroPdv = nPdv.PdvFinanceiroId,
                        Operacao = controle.Operacao,
                        Tabela = controle.Tabela,
                        Texto = controle.Operacao == EnumOperacaoSql.Delete ? controle.Codigo.ToString() : texto
                    };

                    lstExportacaoPdvRemessa.Add(exportacaoPdvRemessa);
                }
            }

            return lstExportacaoPdvRemessa;
        }
    }
}
