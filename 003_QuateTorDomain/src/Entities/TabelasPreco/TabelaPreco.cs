/*
 * Price table with a company, an active flag and a collection of items; IsValid always returns
 * true without setting ValidationResult, which stays null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuateTor.Domain.Entities.Empresas;
using DomainValidation.Validation;

namespace QuateTor.Domain.Entities.TabelasPreco
{
    public class TabelaPreco
    {
        /// <summary>
        /// Initializes Empresa and an empty Itens list so both are non-null on a new table.
        /// </summary>
        public TabelaPreco()
        {
            Empresa = new Empresa();
            Itens = new List<TabelaPrecoItem>();
        }

        public int TabelaPrecoId { get; set; }
        public string Descricao { get; set; }
        public Empresa Empresa { get; set; }
        public bool Ativo { get; set; }
        [IgnoreDataMember]
        public ValidationResult ValidationResult { get; set; }
        public virtual ICollection<TabelaPrecoItem> Itens { get; set; }

        public bool IsValid()
        {
            return true;
        }
    }
}
