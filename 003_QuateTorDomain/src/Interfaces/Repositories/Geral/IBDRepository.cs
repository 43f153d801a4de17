using System.Collections.Generic;
using QuateTor.Domain.Entities.Geral.BancoDados;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Interfaces.Repositories.Geral
{
    /// <summary>
    /// Database entries live in an xml file, not in a table. ExisteArquivoBD lets callers check for
    /// the file before reading it. ObterPorSistema picks an entry by EnumTipoBD.
    /// </summary>
    public interface IBDRepository
    {
        /// <summary>
        /// Incluir um BD no xml
        /// </summary>
        void Incluir(BD bd);

        /// <summary>
        /// Alterar um BD no xml
        /// </summary>
        void Alterar(BD bd);

        /// <summary>
        /// Obter pelo sistema
        /// </summary>
        BD ObterPorSistema(EnumTipoBD sistema);

        /// <summary>
        /// Obter todos os BDS do xml
        /// </summary>
        IEnumerable<BD> ObterTodos();

        /// <summary>
        /// Verificar se existe arquivo de BD
        /// </summary>
        bool ExisteArquivoBD();

        /// <summary>
        /// Ler o arquivo bd.xml
        /// </summary>
        IEnumerable<BD> LerArquivoXml();
    }
}
