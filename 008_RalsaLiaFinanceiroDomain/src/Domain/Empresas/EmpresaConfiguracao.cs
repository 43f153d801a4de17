/*
 * Dated, described company setting with both a text slot and a numeric slot, so one record shape
 * can carry either kind of value.
 */
using System;

namespace RalsaLia.Financeiro.Domain.Domain.Empresas
{
    public class EmpresaConfiguracao
    {
        #region Propriedades

        public int EmpresaConfiguracaoId { get; set; }
        public int EmpresaId { get; set; }
        public string Descricao { get; set; }
        public DateTime Data { get; set; }
        public string CampoString { get; set; }
        public decimal CampoNumerico { get; set; }

        #endregion
    }
}
