using System.Collections.Generic;
using QuateTor.Domain.Entities.Enderecos;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Interfaces.Repositories.Geral
{
    /// <summary>
    /// Interface de <see cref="Municipio"/>
    /// </summary>
    public interface IMunicipioRepository
    {
        /// <summary>
        /// Ler um arquivo .XLSX para obter os <see cref="Municipio"/>
        /// </summary>
        void LerArquivoXlsx(string arquivo);

        /// <summary>
        /// Obter todos os <see cref="Municipio"/>
        /// </summary>
        IEnumerable<Municipio> ObterTodos();

        /// <summary>
        /// Obter os <see cref="Municipio"/> pela <see cref="EnumEstadoSiglaUf"/>
        /// </summary>
        IEnumerable<Municipio> ObterPorUF(EnumEstadoSiglaUf uf);

        /// <summary>
        /// Obter um <see cref="Municipio"/> pelo <see cref="CodigoIBGE"/>
        /// </summary>
        Municipio ObterPorCodigoIBGE(string codigoIBGE);
    }
}
