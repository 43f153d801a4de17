using QuateTor.Domain.Entities.Sats;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Sats
{
    /// <summary>
    /// SAT devices registered for this PDV.
    /// </summary>
    public interface ISatService
    {
        Sat Salvar(Sat sat);
        void Excluir(int satId);
        Sat ObterPorId(int satId);
        IEnumerable<Sat> ObterTodos();

        /// <summary>
        /// Método que verifica se tem algum registro no banco de dados.
        /// </summary>
        /// <returns>Retorna TRUE se encontrar algum registro. Caso contrário retorna FALSE.</returns>
        bool VerificarExistenciaTabelaSat();
    }
}
