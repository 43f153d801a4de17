using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Nfces
{
    //http://www.fazenda.pr.gov.br/arquivos/File/nfce/OrientacoesNFCe_QR_Code_05-07-2018.pdf

    public class NfceConsultaQrCode
    {
        /// <summary>
        /// Informar o ambiente de emissão: 2-Homologação , 1-Produção;
        /// </summary>
        public EnumNfceAmbiente Ambiente { get; set; }
        /// <summary>
        /// Informar a UF do emitente
        /// </summary>
        public EnumEstadoSiglaUf Uf { get; set; }
        /// <summary>
        /// trocar apenas no primeiro parametro
        /// </summary>
        public string EnderecoConsulta { get; set; }
    }
}
