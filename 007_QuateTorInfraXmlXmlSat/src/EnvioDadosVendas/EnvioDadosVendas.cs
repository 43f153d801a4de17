/*
 * Sends a sale to the SAT library and stores the result when the reply allows it. Enviar writes
 * the sale as request XML named by VendaId, reads the file back, calls EnviarDadosVenda and parses
 * the reply with LeDadosDaVenda.Ler. When Eeeee equals "06000", it saves a Cfe, writes the
 * returned XML to a backup file and renames the request file after the key. Otherwise it only
 * swaps MensagemSefaz for a stored error description. The Sat loaded in the constructor is shared
 * by every call on the instance.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using QuateTor.Domain.Entities.Geral.MensagensErro;
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Domain.Interfaces.Services.Sats;
using QuateTor.Domain.ValueObjects.Arqiuvos;


namespace QuateTor.Infra.Xml.XmlSat.EnvioDadosVendas
{
    /// <summary>
    /// Reply of the sale and session-query calls, one property per pipe-separated field. CfeId is
    /// not parsed; Enviar sets it after saving.
    /// </summary>
    public class DadosVenda
    {
        public DadosVenda()
        {
            // Non-null so the reply's ninth field can be stored straight into ChaveConsulta.Chave.
            ChaveConsulta = new ChaveCFe();
        }

        public string NumeroSessao { get; set; }
        public string Eeeee { get; set; }
        public string Ccccc { get; set; }
        public string Mensagem { get; set; }
        public string Cod { get; set; }
        public string MensagemSefaz { get; set; }
        public string ArquivoCFeBase64 { get; set; }
        public string ArquivoCFeBase64Dec { get; set; }
        public string TimeStamp { get; set; }
        public ChaveCFe ChaveConsulta { get; set; }
        public string ValorTotalCFe { get; set; }
        public string CpfCnpjValue { get; set; }
        public string AssinaturaQrCode { get; set; }
        public long CfeId { get; set; }
    }

    public class EnviaDadosVenda
    {
        private readonly ICfeService _cfeService;
        private readonly ISatService _satService;
        private readonly ISatMensagemErroService _satMensagemErroService;

        private Sat _sat;

        public EnviaDadosVenda(ISatService satService, ICfeService cfeService,
                                ISatMensagemErroService satMensagemErroService)
        {
            _satService = satService;
            _cfeService = cfeService;
            _satMensagemErroService = satMensagemErroService;
            // Takes the first Sat the service returns. Enviar needs one, since it reads
            // _sat.SatConfiguracao without a null check.
            _sat = _satService.ObterTodos().FirstOrDefault();
        }

        /// <summary>
        /// Cria o primeiro arquivo
        /// esse é o arquivo para ser enviado na parte do terceiro parâmetro
        /// de enviar dados da venda
        /// </summary>
        /// <param name="venda"></param>
        /// <param name="caminhoNomeArquivo"></param>
        private void CriaPrimeiroArquivo(QuateTor.Domain.Entities.Vendas.Venda venda, string caminhoNomeArquivo, EnumVisualizarProduto enumVisualizarProduto)
        {
            var geraXml = new QuateTor.Infra.Xml.XmlSat.Vendas.GeraXml();
            geraXml.Gera(venda, _sat, caminhoNomeArquivo, enumVisualizarProduto);
        }

        /// <summary>
        /// Lê o arquivo e retorna a string do texto do arquivo
        /// com as quebras de linhas
        /// </summary>
        /// <param name="caminho1"></param>
        /// <returns></returns>
        private string LePrimeiroArquivo(string caminho1)
        {
            return LerArquivoXml.Ler(caminho1);
        }

        /// <summary>
        /// Cria o segundo arquivo
        /// esse é um arquivo de backup mesmo
        /// que foi enviado com sucesso
        /// </summary>
        /// <param name="dadosVenda"></param>
        /// <param name="caminhoNomeArquivoEnvidado"></param>
        private void EscreveSegundoArquivo(DadosVenda dadosVenda, string caminhoNomeArquivoEnvidado)
        {
            // Create, write and close must run in this order on the static ArquivoTexto. The text
            // written is the Base64.Decodificar result kept in ArquivoCFeBase64Dec.
            ArquivoTexto.CriaArquivo(caminhoNomeArquivoEnvidado);
            ArquivoTexto.EscreveArquivo(dadosVenda.ArquivoCFeBase64Dec);
            ArquivoTexto.FechaArquivo();
        }

        /// <summary>
        /// Renomeia o primeiro arquivo com a chave
        /// do respectivo cupom fiscal
        /// </summary>
        /// <param name="nomeVelhoPrimeiroArquivo"></param>
        /// <param name="novoNomeArquivo"></param>
        public void RenomeiaPrimeiroArquivo(string nomeVelhoPrimeiroArquivo, string novoNomeArquivo)
        {
            ArquivoTexto.RenomearArquivo(nomeVelhoPrimeiroArquivo, novoNomeArquivo);
        }

        public DadosVenda Enviar(int sessao, QuateTor.Domain.Entities.Vendas.Venda venda, string versaoLayout, string diretorioDll, EnumTipoChamadaDll tipoChamadaDll, EnumVisualizarProduto enumVisualizarProduto)
        {
            // Overwrites VersaoLayout on the shared Sat configuration, so it stays set for later
            // calls on this instance and for anything else holding the same Sat.
            _sat.SatConfiguracao.VersaoLayout = versaoLayout;
            var pathLogEnvidado = EstruturaCaminhoXml.ObterEstrutura(_sat.SatConfiguracao.CaminhoSalvarXml,
                                                            EnumTipoCfe.Venda);
            // The request file is named by VendaId, so sale 42 gives "42.xml". It must be written
            // before it is read back for the call.
            var caminhoNomeArquivo = Path.Combine(pathLogEnvidado, venda.VendaId + ".xml");
            CriaPrimeiroArquivo(venda, caminhoNomeArquivo, enumVisualizarProduto);
            var caminho1 = LePrimeiroArquivo(caminhoNomeArquivo);

            if (!string.IsNullOrEmpty(diretorioDll)){
                FuncaoSatDllStdCall.SetDllDirectory(diretorioDll);
            }
            // The activation code goes through UTF8.ConverterToUTF8 here, unlike Cancelar,
            // Atualizar and Bloquear, which pass it unchanged.
            IntPtr ptr = tipoChamadaDll == EnumTipoChamadaDll.stdcall
                             ? FuncaoSatDllStdCall.EnviarDadosVenda(sessao, UTF8.ConverterToUTF8(_sat.SatConfiguracao.CodigoAtivacao), caminho1)
                             : FuncaoSatDllCdeCl.EnviarDadosVenda(sessao, UTF8.ConverterToUTF8(_sat.SatConfiguracao.CodigoAtivacao), caminho1);

            var dadosVenda = LeDadosDaVenda.Ler(Marshal.PtrToStringAnsi(ptr));
            if (dadosVenda.Eeeee.Equals("06000"))
            {
                // NumeroCfe and Chave come from the reply's key field. ValorCfe is summed from the
                // sale items rather than taken from ValorTotalCFe: items of 10.00 and 5.50 give
                // 15.50. Status is Aprovada, since this branch already requires "06000".
                var cfe = new Cfe
                {
                    CfeId = 0,
                    VendaId = venda.VendaId,
                    PdvId = venda.PdvId,
                    Sat = _sat,
                    DataHora = DataHoraRetotno.ObterDataHoraRetono(dadosVenda.TimeStamp),
                    NumeroCfe = dadosVenda.ChaveConsulta.NumeroCFe,
                    Chave = dadosVenda.ChaveConsulta.Chave,
                    ValorCfe = venda.Itens.Sum(x => x.ValorItem),
                    CpfCnpjDestinatario = venda.ConsumidorCpfCnpj,
                    Status =
                        dadosVenda.Eeeee.Equals("06000") ? EnumCfeStatus.Aprovada : EnumCfeStatus.Cancelada,
                    CfeXml =
                        new CfeXml()
                            {
                                Xml =
                                    string.IsNullOrEmpty(dadosVenda.ArquivoCFeBase64) ? "" : dadosVenda.ArquivoCFeBase64
                            }
                };
                // The Cfe returned by Salvar supplies the id copied into the reply.
                cfe = _cfeService.Salvar(cfe);
                dadosVenda.CfeId = cfe.CfeId;
                pathLogEnvidado = EstruturaCaminhoXml.ObterEstrutura(_sat.SatConfiguracao.CaminhoSalvarXml,
                                                            EnumTipoCfe.Venda);
                // The backup file, named key + "_env.xml", gets the decoded XML.
                var caminhoNomeArquivoEnviado = Path.Combine(pathLogEnvidado, dadosVenda.ChaveConsulta.Chave + "_env.xml");
                EscreveSegundoArquivo(dadosVenda, caminhoNomeArquivoEnviado);
                // The request file is renamed after the coupon key, in its own folder.
                RenomeiaPrimeiroArquivo(caminhoNomeArquivo,
                                        dadosVenda.ChaveConsulta.Chave + ".xml");
            }
            else
            {
                // On other codes, a numeric Ccccc selects a stored error message. int.Parse throws
                // FormatException if Ccccc is not a number, and no match keeps the reply's own
                // MensagemSefaz.
                if (!string.IsNullOrEmpty(dadosVenda.Ccccc))
                {
                    MensagemErro mensagemErro = _satMensagemErroService.ObterPorId(int.Parse(dadosVenda.Ccccc));
                    if (mensagemErro != null)
                    {
                        dadosVenda.MensagemSefaz = mensagemErro.Descricao;
                    }
                }
            }

            return dadosVenda;
        }

    }
}
