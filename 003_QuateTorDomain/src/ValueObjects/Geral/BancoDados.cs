/*
 * Keeps a process-wide list of BD entries in a static field. IncluirBd appends to it, and
 * PreencherBds replaces it with a copy of the given sequence. ObterBds returns the live
 * collection, and ObterPorTipoBd returns the first entry of a type, or null.
 */
using QuateTor.Domain.Entities.Geral.BancoDados;
using QuateTor.Domain.Enums;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.ValueObjects.Geral
{
    public static class BancoDados 
    {
        private static ICollection<BD> Bds = new List<BD>();

        public static void IncluirBd(BD bd) 
        {
            Bds.Add(bd);
        }

        public static void PreencherBds(IEnumerable<BD> bds) 
        {
            Bds = bds.ToList();
        }

        public static IEnumerable<BD> ObterBds() 
        {
            return Bds;
        }

        public static BD ObterPorTipoBd(EnumTipoBD tipoBd) 
        {
            return Bds.FirstOrDefault(x => x.TipoBD == tipoBd);
        }
    }
}
