namespace QuateTor.Domain.Entities.Configuracoes
{
    /// <summary>
    /// The reseller shown to the user, kept in Empresa_Revenda.xml.
    /// </summary>
    public class EmpresaRevenda
    {
        public int EmpresaRevendaId { get; set; }
        public string RazaoSocial { get; set; }
        public string Telefone1 { get; set; }
        public string Telefone2 { get; set; }
    }
}
