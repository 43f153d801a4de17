/*
 * Aggregates a supplier or client record: identity documents, names, phones, email, note and a
 * blocked flag. It also holds the per-company account link, the code, the state-registration
 * indicator, one main Endereco and a collection of extra addresses.
 */
using System.Collections.Generic;
using RalsaLia.Common.ValueObjects.Enderecos;

namespace RalsaLia.Financeiro.Applications.Models.FornecedoresClientes
{
    public class FornecedorClienteModel
    {
        /// <summary>
        /// The four members assigned here start non-null, so binding or mapping code can set their
        /// fields directly; IndicadorInscricaoEstadual is not assigned here.
        /// </summary>
        public FornecedorClienteModel()
        {
            FornecedorClienteCodigo = new FornecedorClienteCodigoModel();
            Endereco = new Endereco();
            Enderecos = new List<FornecedorClienteEnderecoModel>();
            FornecedorClienteConta = new FornecedorClienteContaModel();
        }

        public int FornecedorClienteId { get; set; }

        public string Apelido { get; set; }

        public string Cnpj { get; set; }

        public string InscricaoEstadual { get; set; }

        public string Cpf { get; set; }

        public string Rg { get; set; }

        public string Nome { get; set; }

        public string NomeFantasia { get; set; }

        public string RazaoSocial { get; set; }

        public string Telefone { get; set; }

        public string Telefone1 { get; set; }

        public string Telefone2 { get; set; }

        public string Celular { get; set; }

        public string Email { get; set; }

        public string Observacao { get; set; }

        public bool Bloqueado { get; set; }

        public FornecedorClienteContaModel FornecedorClienteConta { get; set; }

        public FornecedorClienteCodigoModel FornecedorClienteCodigo { get; set; }

        public IndicadorInscricaoEstadualModel IndicadorInscricaoEstadual { get; set; }
        
        /// <summary>
        /// This single address sits beside the Enderecos list; nothing in this class keeps the two
        /// in step.
        /// </summary>
        public Endereco Endereco { get; set; }

        public ICollection<FornecedorClienteEnderecoModel> Enderecos { get; set; }
    }
}
