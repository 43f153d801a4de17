/*
 * Holds one IBPT row, found by Codigo and Excecao. It carries four rates: federal national,
 * federal imported, state and municipal.
 */
using System;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Produtos
{
    /// <summary>
    /// Approximate tax rates of an NCM (IBPT table) with their validity window.
    /// </summary>
    public class Ibpt
    {
        public int IbptId { get; set; }
        public string Codigo { get; set; }
        public string Excecao { get; set; }
        public EnumTipoIbpt Tipo { get; set; }
        public string Descricao { get; set; }
        public decimal AliquotaNacionalFederal { get; set; }
        public decimal AliquotaImportadoFederal { get; set; }
        public decimal AliquotaEstadual { get; set; }
        public decimal AliquotaMunicipal { get; set; }
        /// <summary>
        /// A row applies between DataVigenciaInicio and DataVigenciaFim. Neither date is nullable.
        /// </summary>
        public DateTime DataVigenciaInicio { get; set; }
        public DateTime DataVigenciaFim { get; set; }
        public string Chave { get; set; }
        public string Versao { get; set; }
        public string Fonte { get; set; }
    }
}
