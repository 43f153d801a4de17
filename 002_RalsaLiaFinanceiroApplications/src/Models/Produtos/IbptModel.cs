/*
 * Holds one Ibpt record: its id, Codigo with Excecao, a Tipo, four decimal Aliquota values, a
 * validity window and Chave, Versao and Fonte strings.
 */
using System;

namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public class IbptModel
    {
        public int IbptId { get; set; }

        public string Codigo { get; set; }

        public string Excecao { get; set; }

        public IbptTipoModel Tipo { get; set; }

        public string Descricao { get; set; }

        public decimal AliquotaNacionalFederal { get; set; }

        public decimal AliquotaImportadoFederal { get; set; }

        public decimal AliquotaEstadual { get; set; }

        public decimal AliquotaMunicipal { get; set; }

        /// <summary>
        /// Non-nullable, so an unset start or end date reads as DateTime.MinValue, not null, and
        /// nothing here enforces start before end.
        /// </summary>
        public DateTime DataVigenciaInicio { get; set; }

        public DateTime DataVigenciaFim { get; set; }

        public string Chave { get; set; }

        public string Versao { get; set; }

        public string Fonte { get; set; }
    }
}
