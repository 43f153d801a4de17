/*
 * Holds one company with its address, contact and list of settings; the constructor fills all
 * three so a new Empresa can be written through, such as Endereco.Cep, without null checks. The
 * setters stay public, so a caller can still replace any of them with null.
 */
using System;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Domain.Domain.Empresas
{
    /// <summary>
    /// Company of the ERP; the constructor creates Endereco, Contato and Configuracoes.
    /// </summary>
    public class Empresa
    {
        public Empresa()
        {
            Endereco = new EmpresaEndereco();
            Contato = new EmpresaContato();
            // Starts empty, not null, so Configuracoes.Add works at once.
            Configuracoes = new List<EmpresaConfiguracao>();
        }

        public int EmpresaId { get; set; }
        public int Codigo { get; set; }
        public string Cnpj { get; set; }
        public string Cei { get; set; }
        public string InscricaoEstadual { get; set; }
        public string RazaoSocial { get; set; }
        public string NomeFantasia { get; set; }
        public DateTime DataCadastro { get; set; }
        /// <summary>
        /// The nullable activity dates stay null when unknown; DataCadastro, not nullable, defaults
        /// to DateTime.MinValue.
        /// </summary>
        public DateTime? DataInicioAtividade { get; set; }
        public DateTime? DataEncerramentoAtividade { get; set; }
        public EmpresaStatus Status { get; set; }
        public EmpresaAtividade AtividadeEmpresarial { get; set; }
        public bool UtilizaBalanca { get; set; }
        public bool UtilizaSatNfce { get; set; }
        public List<EmpresaConfiguracao> Configuracoes { get; set; }
        public EmpresaEndereco Endereco { get; set; }
        public EmpresaContato Contato { get; set; }
    }

    public class EmpresaEndereco
    {
        public string TipoEndereco { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Cep { get; set; }
        public string Bairro { get; set; }
        public string Municipio { get; set; }
        /// <summary>
        /// Uf is plain text here, unlike the EstadoSiglaUF enum used by the shared Endereco.
        /// </summary>
        public string Uf { get; set; }
    }

    public class EmpresaContato
    {
        public string Nome { get; set; }
        public string Ddd { get; set; }
        public string Telefone { get; set; }
        public string Email { get; set; }
        public string Site { get; set; }
    }
}
