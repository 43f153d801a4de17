/*
 * One record type serves suppliers and customers alike, holding both CNPJ and CPF fields with
 * nothing here choosing between them. It carries a single main Endereco, the shared value object
 * whose Uf is an EstadoSiglaUF, plus a collection of further addresses.
 */
using System.Collections.Generic;
using RalsaLia.Common.ValueObjects.Enderecos;

namespace RalsaLia.Financeiro.Domain.Domain.FornecedoresClientes
{
    /// <summary>
    /// Supplier or customer; the constructor creates the nested objects that the repository writes
    /// through.
    /// </summary>
    public class FornecedorCliente
    {
        public FornecedorCliente()
        {
            FornecedorClienteCodigo = new FornecedorClienteCodigo();
            FornecedorClienteConta = new FornecedorClienteConta();
            // Shared value object from RalsaLia.Common; its Uf starts at 0, which no state member
            // uses.
            Endereco = new Endereco();
            // A List behind ICollection, so Add works on a new object; it starts empty.
            Enderecos = new List<FornecedorClienteEndereco>();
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
        public FornecedorClienteConta FornecedorClienteConta { get; set; }
        public FornecedorClienteCodigo FornecedorClienteCodigo { get; set; }
        public IndicadorInscricaoEstadual IndicadorInscricaoEstadual { get; set; }
        public Endereco Endereco { get; set; }
        public ICollection<FornecedorClienteEndereco> Enderecos { get; set; }
    }
}
