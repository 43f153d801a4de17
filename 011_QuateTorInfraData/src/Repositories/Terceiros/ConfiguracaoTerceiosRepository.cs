/*
 * Reads third-party setup from pipe-delimited text files in a folder. ObterConfiguracao combines a
 * company taken from the first line of empresa.csv with the PDV list in pdvs.csv. ObterProdutos
 * turns each line of the named product files into a Produto paired with a ControleIntegracaoPdv. A
 * missing file throws an Exception naming its path, and a product line that fails to parse is
 * rethrown with a running line count.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Entities.Terceiros;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Terceiros;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace QuateTor.Infra.Data.Repositories.Terceiros
{
    public class ConfiguracaoTerceiosRepository : IConfiguracaoTerceiosRepository
    {

        public ConfiguracaoTerceiros ObterConfiguracao(string caminhoArquivo)
        {
            // The company file is read first, so a missing empresa.csv throws before pdvs.csv is
            // checked. An empty empresa.csv yields a null Empresa.
            var empresa = ObterEmpresa(caminhoArquivo);
            var pdvs = ObterPDVs(caminhoArquivo);

            return new ConfiguracaoTerceiros() { Empresa = empresa, PDVs = pdvs.ToList() };
        }

        // obtem os dados da empresa do arquivo empresa.csv
        private Empresa ObterEmpresa(string caminhoArquivo)
        {
            caminhoArquivo = System.IO.Path.Combine(caminhoArquivo, "empresa.csv");

            // Verifica se existe o arquivo, em caso negativo envia exceção
            if (!System.IO.File.Exists(caminhoArquivo))
                throw new Exception(string.Format("O arquivo {0}\nnão foi localizado!", caminhoArquivo));

            var sr = new System.IO.StreamReader(caminhoArquivo, Encoding.Default);

            // recupera uma linha do arquivo e converte em uma string
            string linha = null;
            Empresa result = null;

            while ((linha = sr.ReadLine()) != null)
            {
                // Fields used: 0 id, 1 trade name, 2 CNPJ, 3 tax regime, 5 taxation form. A line
                // with fewer than six fields throws IndexOutOfRangeException.
                var aux = linha.Split(Convert.ToChar("|"));
                EnumRegimeTributario regime;
                EnumFormaTributacao formaTributacao;

                result = new Empresa()
                {
                    EmpresaId = int.Parse(aux[0]),
                    NomeFantasia = aux[1],
                    Cnpj = aux[2]
                };

                // The TryParse result is ignored. When the text matches no member name or number,
                // the out value is the enum's default (0).
                Enum.TryParse<EnumRegimeTributario>(aux[3].ToString(), out regime);
                result.Configuracao.RegimeTributario = regime;
                Enum.TryParse<EnumFormaTributacao>(aux[5].ToString(), out formaTributacao);
                result.Configuracao.FormaTributacao = formaTributacao;
                // Always set to HOMOLOGACAO, whatever the file holds.
                result.Configuracao.TipoTransmissaoSefaz = EnumTipoTransmissaoSefaz.HOMOLOGACAO;

                // Only the first line counts; any later lines are never read.
                break;
            }

            sr.Close();

            return result;
        }

        // obtem os dados do vinculo do pdv com conta caixa no arquivo pdvs.csv
        private IEnumerable<PdvFinanceiro> ObterPDVs(string caminhoArquivo)
        {
            caminhoArquivo = System.IO.Path.Combine(caminhoArquivo, "pdvs.csv");

            // Verifica se existe o arquivo, em caso negativo envia exceção
            if (!System.IO.File.Exists(caminhoArquivo))
                throw new Exception(string.Format("O arquivo {0}\nnão foi localizado!", caminhoArquivo));

            var sr = new System.IO.StreamReader(caminhoArquivo, Encoding.Default);

            var result = new List<PdvFinanceiro>();

            // recupera uma linha do arquivo e converte em uma string
            string linha = null;

            while ((linha = sr.ReadLine()) != null)
            {
                var aux = linha.Split(Convert.ToChar("|"));

                // Each line becomes a PDV marked as linked, with the id in field 0 and the
                // description in field 1. A blank line fails int.Parse, and nothing here catches
                // that error.
                result.Add(new PdvFinanceiro { PdvFinanceiroId = int.Parse(aux[0].ToString()), Descricao = aux[1].ToString(), Vinculado = true });
            }

            sr.Close();

            return result;
        }

        public IEnumerable<ProdutoFinanceiroTerceiros> ObterProdutos(string caminhoArquivo, string[] arquivos)
        {
            int linhaAtual = 0;
            var result = new List<ProdutoFinanceiroTerceiros>();

            string linha = null;
            EnumReducaoIcms reducaoIcms;
            EnumProdutoIrpj irpj;
            EnumOrigemCadastroProduto origemCadProduto;

            foreach (var file in arquivos)
            {
                var arquivo = System.IO.Path.Combine(caminhoArquivo, file);

                // Verifica se existe o arquivo, em caso negativo envia exceção
                if (!System.IO.File.Exists(arquivo))
                    throw new Exception(string.Format("O arquivo {0}\nnão foi localizado!", arquivo));

                var sr = new System.IO.StreamReader(arquivo, Encoding.Default);

                // recupera uma linha do arquivo e converte em uma string
                
                while ((linha = sr.ReadLine()) != null)
                {
                    linhaAtual++;

                    try
                    {
                        var aux = linha.Split(Convert.ToChar("|"));
                        
                        // Enum fields fall back to their default (0) member when the text does not
                        // parse.
                        Enum.TryParse<EnumReducaoIcms>(aux[22].ToString(), out reducaoIcms);
                        Enum.TryParse<EnumProdutoIrpj>(aux[18].ToString(), out irpj);
                        Enum.TryParse<EnumOrigemCadastroProduto>(aux[26].ToString(), out origemCadProduto);

                        EnumTabela tabela;
                        EnumOperacaoSql operacao;

                        Enum.TryParse<EnumTabela>(aux[0].ToString(), out tabela);
                        Enum.TryParse<EnumOperacaoSql>(aux[1].ToString(), out operacao);

                        // An empty field 5 gives the control record code "0", but Produto.Codigo
                        // keeps the empty text. An empty field 2 gives company 1.
                        var ctrlIntegracao = new ControleIntegracaoPdv
                        {
                            Codigo = string.IsNullOrEmpty(aux[5].ToString()) ? "0" : aux[5].ToString(),
                            Tabela = tabela,
                            Operacao = operacao,
                            EmpresaId = int.Parse(string.IsNullOrEmpty(aux[2].ToString()) ? "1" : aux[2].ToString())
                        };

                        // Empty numeric fields take defaults: group and packaging become 1, and
                        // the decimals become 0. Every line needs at least 29 fields (index 28),
                        // otherwise the index error is caught below and reported with its line
                        // number. decimal.Parse reads values in the current culture.
                        var produto = new Produto()
                        {
                            ProdutoGrupoId = int.Parse(string.IsNullOrEmpty(aux[4].ToString()) ? "1" : aux[4].ToString()),
                            Codigo = aux[5].ToString(),
                            ReferenciaProduto = aux[6].ToString(),
                            CodigoBarras = aux[7].ToString(),
                            Descricao = aux[8].ToString(),
                            UnidadeMedida = aux[9].ToString(),
                            ValorVenda = decimal.Parse(string.IsNullOrEmpty(aux[10].ToString()) ? "0" : aux[10].ToString()),
                            CstIcms = aux[13].ToString(),
                            CstPisCofins = aux[24].ToString(),
                            AliquotaPis = decimal.Parse(string.IsNullOrEmpty(aux[15].ToString()) ? "0" : aux[15].ToString()),
                            AliquotaCofins = decimal.Parse(string.IsNullOrEmpty(aux[16].ToString()) ? "0" : aux[16].ToString()),
                            AliquotaIcms = decimal.Parse(string.IsNullOrEmpty(aux[17].ToString()) ? "0" : aux[17].ToString()),
                            AliquotaPisReal = decimal.Parse(string.IsNullOrEmpty(aux[20].ToString()) ? "0" : aux[20].ToString()),
                            AliquotaCofinsReal = decimal.Parse(string.IsNullOrEmpty(aux[21].ToString()) ? "0" : aux[21].ToString()),
                            ReducaoIcms = reducaoIcms,
                            ReducaoIcmsPercentual = decimal.Parse(string.IsNullOrEmpty(aux[23].ToString()) ? "0" : aux[23].ToString()), 
                            Irpj =  irpj,
                            UsaBalanca = false,
                            CodigoAnp = aux[25].ToString(),
                            OrigemCadastroProduto = origemCadProduto,
                            EmbalagemId = int.Parse(string.IsNullOrEmpty(aux[28].ToString()) ? "1" : aux[28].ToString())
                        };

                        // NCM and its exception come from fields 11 and 12, origin from 19, CEST
                        // from 27 and CSOSN from 14.
                        produto.DefinirNcm(new Ibpt { Codigo = aux[11].ToString(), Excecao = aux[12].ToString() });
                        produto.DefinirOrigem(new ProdutoOrigem { ProdutoOrigemId = aux[19].ToString() });
                        produto.DefinirCest(new Cest { Codigo = aux[27].ToString() });
                        produto.DefinirCsosn(new Csosn { CsosnId = aux[14].ToString() });

                        result.Add(new ProdutoFinanceiroTerceiros { Produto = produto, ControleIntegracaoPdv = ctrlIntegracao });
                    }
                    catch(Exception ex)
                    {
                        // Keeps only the original message and stops at the first bad line, so the
                        // caller gets no partial list.
                        throw new Exception(string.Format("Erro na linha {0} do arquivo\n\n{1}", linhaAtual, ex.Message));
                    }
                    
                }

                // Each file's reader is closed before the next file is opened.
                sr.Close();
            }

            return result;
        }

    }
}
