/*
 * Abstract operation, implemented by subclasses, over PdvFinanceiro records, an origin path and an
 * application path.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Financeiro;

namespace QuateTor.Domain.ValueObjects.Arqiuvos
{
    public abstract class MoveArquivo
    {
        public abstract void MoverArquivo(IEnumerable<PdvFinanceiro> PdvsFinanceiro, string origem, string caminhoAplicacao);
    }
}
