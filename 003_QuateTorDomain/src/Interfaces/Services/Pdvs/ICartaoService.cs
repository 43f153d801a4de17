/*
 * CRUD for Cartao keyed by int id. Unlike IBalancaService, Incluir here returns nothing, so the
 * stored instance is not handed back.
 */
using QuateTor.Domain.Entities.FluxosCaixa;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Pdvs
{
    public interface ICartaoService
    {
        void Incluir(Cartao cartao);
        void Alterar(Cartao cartao);
        void Excluir(int cartaoId);
        Cartao ObterPorId(int cartaoId);
        IEnumerable<Cartao> ObterTodos();
    }
}
