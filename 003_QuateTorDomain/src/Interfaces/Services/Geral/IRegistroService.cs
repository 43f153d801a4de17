/*
 * Works with a single Registro: include, change and delete by id. Its parameterless getter returns
 * one Registro, not a list.
 */
using QuateTor.Domain.Entities.Geral;

namespace QuateTor.Domain.Interfaces.Services.Geral
{
    public interface IRegistroService
    {
        Registro Incluir(Registro registro);
        void Alterar(Registro registro);
        void Excluir(int aplicacaoId);
        Registro ObterRegitro();
    }
}
