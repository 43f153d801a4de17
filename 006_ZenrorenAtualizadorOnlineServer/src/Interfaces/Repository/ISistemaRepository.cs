/*
 * Declares create, update, lookup by id and listing for Sistema records; ObterTodos passes
 * apenasAtivos as true unless told otherwise.
 */
using Zenroren.AtualizadorOnline.Server.Domain;
using System;
using System.Collections.Generic;

namespace Zenroren.AtualizadorOnline.Server.Interfaces.Repository
{
    public interface ISistemaRepository : IDisposable
    {
        Sistema Incluir(Sistema obj);
        void Atualizar(Sistema obj);
        Sistema ObterPorId(int id);
        IEnumerable<Sistema> ObterTodos(bool apenasAtivos = true);
    }
}
