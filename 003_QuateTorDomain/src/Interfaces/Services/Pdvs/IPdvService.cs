using QuateTor.Domain.Entities.FluxosCaixa;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Pdvs
{
    /// <summary>
    /// PDV terminals registered in the database.
    /// </summary>
    public interface IPdvService
    {
        /// <summary>
        /// Inclui um novo pdv e retorna ele todo preenchido
        /// </summary>
        /// <param name="pdv"></param>
        Pdv Incluir(Pdv pdv);
        void Alterar(Pdv pdv);
        void Excluir(int pdvId);
        Pdv ObterPorId(int pdvId);
        IEnumerable<Pdv> ObterTodos();

        /// <summary>
        /// Método que verifica se tem algum registro no banco de dados.
        /// </summary>
        /// <returns>Retorna TRUE se encontrar algum registro. Caso contrário retorna FALSE.</returns>
        bool VerificarExistenciaTabelaPdv();
    }
}
