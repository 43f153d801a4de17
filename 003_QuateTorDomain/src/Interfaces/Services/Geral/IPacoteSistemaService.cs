/*
 * Resolves the PacoteSistema for one empresa, given its int id.
 */
using QuateTor.Domain.Entities.Geral;

namespace QuateTor.Domain.Interfaces.Services.Geral
{
    public interface IPacoteSistemaService
    {
        PacoteSistema ObterPacotePorEmpresa(int empresaId);
    }
}
