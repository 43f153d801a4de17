/*
 * Plain data holder for one login name and company name.
 */
namespace QuateTor.UI.Comum.Classes
{
    public class ArquivoXmlLogin
    {
        public string Login { get; set; }
        public string EmpresaRazaoSocial { get; set; }
    }
}
