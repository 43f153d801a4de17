using System.Collections.Generic;
using QuateTor.Domain.Entities.Enderecos;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Interfaces.Services.Geral
{
    public interface IMunicipioService
    {
        /// <summary>
        /// Lê um arquivo do tipo xlsx e insere na tabela de municipios caso tenha novos registros na planilha
        /// </summary>
        /// <param name="arquivo"></param>
        void LerArquivoXlsx(string arquivo);

        /// <summary>
        /// Municipalities are filled from the spreadsheet read by LerArquivoXlsx.
        /// </summary>
        IEnumerable<Municipio> ObterTodos();
        IEnumerable<Municipio> ObterPorUF(EnumEstadoSiglaUf uf);

        /// <summary>
        /// Obtêm um município através do código do IBGE
        /// </summary>
        /// <param name="codigoIBGE"></param>
        /// <returns>Município</returns>
        Municipio ObterPorCodigoIBGE(string codigoIBGE);
    }
}
