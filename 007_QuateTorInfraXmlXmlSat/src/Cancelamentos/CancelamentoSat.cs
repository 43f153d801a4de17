/*
 * Cancels an Aprovada Cfe sale through the SAT library and records the result.
 * CancelandoSat.Cancelar loads the Cfe for a sale and PDV and builds a CancelamentoSat request. It
 * writes the request as XML with one of two writers chosen by layout version, reads the file back
 * and passes that text to CancelarUltimaVenda. LeCancelamentoSat.Ler parses the reply. When Eeeee
 * equals "07000", the returned XML is saved to disk, the Cfe is marked cancelled and a
 * CfeCancelamento is added. A Cfe that is not Aprovada gets no library call.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using QuateTor.Domain.Entities.Geral.MensagensErro;
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Domain.Interfaces.Services.Sats;
using QuateTor.Domain.Validation.Documentos;

namespace QuateTor.Infra.Xml.XmlSat.Cancelamentos
{
    /// <summary>
    /// Carries both the request fields read by the XML writers (CnpjSoftwareHouse, AssinaturaAc,
    /// NumeroCaixa, destinatário) and the reply fields filled by LeCancelamentoSat.Ler.
    /// </summary>
    public class CancelamentoSat
    {
        public CancelamentoSat()
        {
            // ChaveConsulta starts non-null so the parser can set ChaveConsulta.Chave directly
            // from the ninth field.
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
        public string CnpjSoftwareHouse { get; set; }
        public string AssinaturaAc { get; set; }
        public string NumeroCaixa { get; set; }
        public string CnpjDestinatario { get; set; }
        public string CpfDestinatario { get; set; }
        public string Xml { get; set; }
    }

    public class CancelandoSat
    {
        private readonly ICfeService _cfeService;
        private readonly ICfeCancelamentoService _cfeCancelamentoService;
        private readonly ISatMensagemErroService _satMensagemErroService;

        /// <summary>
        /// Supplies the configuration (XML folder, activation code, software-house CNPJ, AC
        /// signature) and the call convention for every cancellation made through this instance.
        /// </summary>
        private Sat _sat;

        public CancelandoSat(ICfeService cfeService, Sat sat, ICfeCancelamentoService cfeCancelamentoService,
                            ISatMensagemErroService satMensagemErroService)
        {
            _cfeService = cfeService;
            _cfeCancelamentoService = cfeCancelamentoService;
            _satMensagemErroService = satMensagemErroService;
            _sat = sat;
        }

        /// <summary>
        /// Returns the parsed library reply when the Cfe is Aprovada. Otherwise it returns a fresh
        /// object with fixed values. The service calls that change the Cfe run only when the
        /// reply's Eeeee equals "07000".
        /// </summary>
        public CancelamentoSat Cancelar(int sessao, long vendaId, int PdvId, string diretorioDll, string versaoLayout)
        {
            // Default result for the non-Aprovada path; the Aprovada path replaces it with the
            // parsed reply.
            var cancelamentoSat = new CancelamentoSat();
            var cfe = _cfeService.ObterPorVendaId(vendaId, PdvId);

            if (cfe.Status == EnumCfeStatus.Aprovada)
            {
                // Adds "CFe" to the stored key K on the loaded entity, for the file name; ChaveCFe
                // leaves it off again, and the XML writers (chCanc) and the library call add it,
                // so the SAT gets "CFeK".
                cfe.Chave = "CFe" + cfe.Chave;
                // Request object only. Its key is the prefixed cfe.Chave set just above, and
                // NumeroCaixa comes from PdvId, so it is never null when the writers pad it.
                var cancelamentoSat2 = new CancelamentoSat
                                                       {
                                                           ChaveConsulta = new ChaveCFe { Chave = cfe.Chave },

                                                           CnpjSoftwareHouse = _sat.SatConfiguracao.CnpjSoftwareHouse,
                                                           AssinaturaAc = _sat.SatConfiguracao.AssinaturaAc,
                                                           NumeroCaixa = cfe.PdvId.ToString()
                                                       };
                // The destinatário goes to CNPJ or CPF by digit count. A value of any other
                // length, or an empty one, leaves both unset, so the layout 0.06 writer emits an
                // empty dest.
                if (!string.IsNullOrEmpty(cfe.CpfCnpjDestinatario))
                {
                    if (cfe.CpfCnpjDestinatario.Length == CnpjValidation.QuantidadeDigitos)
                    {
                        cancelamentoSat2.CnpjDestinatario = cfe.CpfCnpjDestinatario;
                    }
                    else if (cfe.CpfCnpjDestinatario.Length == CpfValidation.QuantidadeDigitos)
                    {
                        cancelamentoSat2.CpfDestinatario = cfe.CpfCnpjDestinatario;
                    }
                }

                var pathLogEnvidado = EstruturaCaminhoXml.ObterEstrutura(_sat.SatConfiguracao.CaminhoSalvarXml,
                                                                EnumTipoCfe.Cancelamento);
                // The request file is written here and read back before the call; for stored key K
                // the name is "CFeK-can.xml" in the Cancelamento folder.
                var caminhoNomeArquivo = Path.Combine(pathLogEnvidado, cfe.Chave + "-can.xml");

                // GeraArquivo must run first, because the library call receives what
                // LerArquivoXml.Ler reads from this file.
                GeraArquivo(cancelamentoSat2, caminhoNomeArquivo, versaoLayout);
                var caminho1 = LePrimeiroArquivo(caminhoNomeArquivo);

                if (!string.IsNullOrEmpty(diretorioDll))
                {
                    FuncaoSatDllStdCall.SetDllDirectory(diretorioDll);
                }
                // The Sat's TipoChamadaDll chooses the stdcall or cdecl binding. Both get the same
                // session, activation code, prefixed key and request text.
                var ptr = _sat.TipoChamadaDll == EnumTipoChamadaDll.stdcall
                              ? FuncaoSatDllStdCall.CancelarUltimaVenda(sessao, _sat.SatConfiguracao.CodigoAtivacao, "CFe" + cancelamentoSat2.ChaveConsulta.Chave, caminho1)
                              : FuncaoSatDllCdeCl.CancelarUltimaVenda(sessao, _sat.SatConfiguracao.CodigoAtivacao, "CFe" + cancelamentoSat2.ChaveConsulta.Chave, caminho1);

                cancelamentoSat = LeCancelamentoSat.Ler(Marshal.PtrToStringAnsi(ptr));

                // Only when Eeeee equals "07000" is the returned XML saved and the Cfe updated.
                // Any other value returns the parsed reply with no file written and no service
                // call.
                if (cancelamentoSat.Eeeee.Equals("07000"))
                {
                    pathLogEnvidado = EstruturaCaminhoXml.ObterEstrutura(_sat.SatConfiguracao.CaminhoSalvarXml,
                                                                EnumTipoCfe.Cancelamento);
                    // Uses the key from the reply's ninth field, not the request key. The name is
                    // that key followed directly by "can_env.xml".
                    var nomeArquivoEnvidado = Path.Combine(pathLogEnvidado, cancelamentoSat.ChaveConsulta.Chave + "can_env.xml");
                    CriaArquivo(cancelamentoSat.ArquivoCFeBase64Dec, nomeArquivoEnvidado);
                    // DataHora is derived from the reply's TimeStamp. Xml keeps the raw
                    // seventh-field text, while the file above gets what Base64.Decodificar
                    // returned for it.
                    var cfeCancelamento = new CfeCancelamento()
                                              {
                                                  CfeId = cfe.CfeId,
                                                  DataHora = DataHoraRetotno.ObterDataHoraRetono(cancelamentoSat.TimeStamp),
                                                  Xml = cancelamentoSat.ArquivoCFeBase64
                                              };

                    // Both services run only after CriaArquivo has written the file; if writing
                    // throws, neither is called.
                    _cfeService.Cancelar(cfe.CfeId, cancelamentoSat.ChaveConsulta.Chave);
                    _cfeCancelamentoService.Incluir(cfeCancelamento);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(cancelamentoSat.Ccccc))
                {
                    MensagemErro mensagemErro = _satMensagemErroService.ObterPorId(Int32.Parse(cancelamentoSat.Ccccc));
                    if (mensagemErro != null)
                    {
                        cancelamentoSat.MensagemSefaz = mensagemErro.Descricao;
                    }
                }
                // Non-Aprovada path: no library call is made, and the caller gets Eeeee "00000"
                // with the fixed message below.
                cancelamentoSat.Eeeee = "00000";
                cancelamentoSat.Mensagem = "Cupom já Cancelado!";
            }
            return cancelamentoSat;
        }

        /// <summary>
        /// versaoLayout must equal "0.06" exactly to get the writer that fills dest. Any other
        /// value, null included, uses the writer whose dest is always empty.
        /// </summary>
        private void GeraArquivo(CancelamentoSat cancelamentoSat, string caminhoNomeArquivo, string versaoLayout)
        {
            if (versaoLayout == "0.06")
            {
                GeraXmlCancelamentoSatLayout06.GeraXml(cancelamentoSat, caminhoNomeArquivo);
            }
            else
            {
                GeraXmlCancelamentoSat.GeraXml(cancelamentoSat, caminhoNomeArquivo);
            }
        }

        /// <summary>
        /// Cria o arquivo, porém só deve ser usado depois que o
        /// cancelamento for executado
        /// com sucesso
        /// </summary>
        /// <param name="cancelamentoSatXml"></param>
        /// <param name="caminhoNomeArquivo"></param>
        public void CriaArquivo(string cancelamentoSatXml, string caminhoNomeArquivo)
        {
            // WriteRaw copies the text as given, without escaping it or checking it as XML. No
            // declaration is added, since WriteStartDocument is never called.
            var xmlTextWriter = new XmlTextWriter(caminhoNomeArquivo, Encoding.UTF8);
            xmlTextWriter.Formatting = Formatting.Indented;
            xmlTextWriter.WriteRaw(cancelamentoSatXml);
            xmlTextWriter.Close();
        }

        /// <summary>
        /// Returns what LerArquivoXml.Ler gives for the file; Cancelar passes it to the library as
        /// the request.
        /// </summary>
        private string LePrimeiroArquivo(string caminhoNomeArquivo)
        {
            return LerArquivoXml.Ler(caminhoNomeArquivo);
        }
    }

    /// <summary>
    /// Builds the layout 0.06 cancel request by string concatenation and writes it raw to the file.
    /// </summary>
    public class GeraXmlCancelamentoSatLayout06
    {
        public static void GeraXml(CancelamentoSat cancelamentoSat, string caminhoNomeArquivo)
        {
            var xmlTextWriter = new XmlTextWriter(caminhoNomeArquivo, Encoding.UTF8);
            var arquivoXml = new StringBuilder();
            arquivoXml.Append("<CFeCanc>");
            arquivoXml.Append("<infCFe chCanc=\"CFe" + cancelamentoSat.ChaveConsulta.Chave + "\">");
            arquivoXml.Append("<ide>");
            arquivoXml.Append(TextoTagXml.GerarTag("CNPJ", cancelamentoSat.CnpjSoftwareHouse));
            arquivoXml.Append(TextoTagXml.GerarTag("signAC", cancelamentoSat.AssinaturaAc));
            // PadLeft(3, '0') turns "7" into "007" and leaves "1234" as it is.
            arquivoXml.Append(TextoTagXml.GerarTag("numeroCaixa", cancelamentoSat.NumeroCaixa.PadLeft(3, '0')));
            arquivoXml.Append("</ide>");
            arquivoXml.Append("<emit></emit>");
            arquivoXml.Append("<dest>");
            // Both tags would be written if both fields were set; Cancelar sets at most one of
            // them.
            if (!string.IsNullOrEmpty(cancelamentoSat.CnpjDestinatario))
            {
                arquivoXml.Append(TextoTagXml.GerarTag("CNPJ", cancelamentoSat.CnpjDestinatario));
            }
            if (!string.IsNullOrEmpty(cancelamentoSat.CpfDestinatario))
            {
                arquivoXml.Append(TextoTagXml.GerarTag("CPF", cancelamentoSat.CpfDestinatario));
            }
            arquivoXml.Append("</dest>");
            arquivoXml.Append("<total></total>");
            arquivoXml.Append("</infCFe>");
            arquivoXml.Append("</CFeCanc>");
            xmlTextWriter.Formatting = Formatting.Indented;
            xmlTextWriter.WriteRaw(arquivoXml.ToString());
            xmlTextWriter.Close();
        }
    }

    /// <summary>
    /// Builds the same request as the 0.06 writer, except that dest is always empty, so a
    /// destinatário set by Cancelar is not written.
    /// </summary>
    public class GeraXmlCancelamentoSat
    {
        public static void GeraXml(CancelamentoSat cancelamentoSat, string caminhoNomeArquivo)
        {
            var xmlTextWriter = new XmlTextWriter(caminhoNomeArquivo, Encoding.UTF8);
            var arquivoXml = new StringBuilder();
            arquivoXml.Append("<CFeCanc>");
            arquivoXml.Append("<infCFe chCanc=\"CFe" + cancelamentoSat.ChaveConsulta.Chave + "\">");
            arquivoXml.Append("<ide>");
            arquivoXml.Append(TextoTagXml.GerarTag("CNPJ", cancelamentoSat.CnpjSoftwareHouse));
            arquivoXml.Append(TextoTagXml.GerarTag("signAC", cancelamentoSat.AssinaturaAc));
            arquivoXml.Append(TextoTagXml.GerarTag("numeroCaixa", cancelamentoSat.NumeroCaixa.PadLeft(3, '0')));            
            arquivoXml.Append("</ide>");
            arquivoXml.Append("<emit></emit>");
            arquivoXml.Append("<dest>");
            arquivoXml.Append("</dest>");
            arquivoXml.Append("<total></total>");
            arquivoXml.Append("</infCFe>");
            arquivoXml.Append("</CFeCanc>");
            xmlTextWriter.Formatting = Formatting.Indented;
            xmlTextWriter.WriteRaw(arquivoXml.ToString());
            xmlTextWriter.Close();
        }
    }

    /// <summary>
    /// Parses the pipe-separated cancel reply into a new CancelamentoSat, one field per pipe
    /// position.
    /// </summary>
    public class LeCancelamentoSat
    {
        public static CancelamentoSat Ler(string textoBase64)
        {
            var retorno = new StringBuilder();

            var cancelamentoSat = new CancelamentoSat();
            var contador = 0;
            // Each '|' stores the buffered text into the field numbered by contador. Cases 4 and 6
            // pass through UTF8.ConverterToUTF8Net, and case 7 keeps both the raw text and
            // Base64.Decodificar's result. Pipes past the twelfth only clear the buffer.
            for (var i = 0; i < textoBase64.Length; i++)
            {
                if (textoBase64[i] == '|')
                {
                    contador++;
                    switch (contador)
                    {
                        case 1:
                            cancelamentoSat.NumeroSessao = retorno.ToString();
                            break;
                        case 2:
                            cancelamentoSat.Eeeee = retorno.ToString();
                            break;
                        case 3:
                            cancelamentoSat.Ccccc = retorno.ToString();
                            break;
                        case 4:
                            cancelamentoSat.Mensagem = UTF8.ConverterToUTF8Net(retorno.ToString());
                            break;
                        case 5:
                            cancelamentoSat.Cod = retorno.ToString();
                            break;
                        case 6:
                            cancelamentoSat.MensagemSefaz = UTF8.ConverterToUTF8Net(retorno.ToString());
                            break;
                        case 7:
                            cancelamentoSat.ArquivoCFeBase64 = retorno.ToString();
                            cancelamentoSat.ArquivoCFeBase64Dec = Base64.Decodificar(retorno.ToString());
                            break;
                        case 8:
                            cancelamentoSat.TimeStamp = retorno.ToString();
                            break;
                        case 9:
                            cancelamentoSat.ChaveConsulta.Chave = retorno.ToString();
                            break;
                        case 10:
                            cancelamentoSat.ValorTotalCFe = retorno.ToString();
                            break;
                        case 11:
                            cancelamentoSat.CpfCnpjValue = retorno.ToString();
                            break;
                        case 12:
                            cancelamentoSat.AssinaturaQrCode = retorno.ToString();
                            break;
                    }
                    retorno.Clear();
                }
                else
                {
                    retorno.Append(textoBase64[i]);
                }
            }
            // The text after the last pipe is kept only when there are exactly 11 pipes: "a|…|k|Q"
            // puts Q in AssinaturaQrCode. With 12 or more pipes, case 12 has already set it and
            // the tail is dropped. With fewer than 11, the tail is lost.
            if (contador == 11)
            {
                cancelamentoSat.AssinaturaQrCode = retorno.ToString();
            }

            return cancelamentoSat;

        }
    }
}
