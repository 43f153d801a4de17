/*
 * Pairs an Empresa with its PDV financial records; the constructor makes both non-null, with the
 * list starting empty.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Financeiro;
using System.Collections.Generic;

namespace QuateTor.Domain.Entities.Terceiros
{
    public class ConfiguracaoTerceiros
    {
        public ConfiguracaoTerceiros()
        {
            Empresa = new Empresa();
            PDVs = new List<PdvFinanceiro>();
        }

        public Empresa Empresa { get; set; }
        public ICollection<PdvFinanceiro> PDVs { get; set; }

    }
}
