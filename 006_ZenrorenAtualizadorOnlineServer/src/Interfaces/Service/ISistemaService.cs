/*
 * Service over Sistema records; Atualizar returns a Sistema, unlike the repository's void one, and
 * listing uses ObterTodosAtivos and ObterTodos instead of a flag.
 */
using Zenroren.AtualizadorOnline.Server.Domain;
using System;
using System.Collections.Generic;

namespace Zenroren.AtualizadorOnline.Server.Interfaces.Service
{
    public interface ISistemaService : IDisposable
    {
        Sistema Incluir(Sistema obj);
        Sistema Atualizar(Sistema obj);
        Sistema ObterPorId(int id);
        IEnumerable<Sistema> ObterTodosAtivos();
        IEnumerable<Sistema> ObterTodos();
    }
}
