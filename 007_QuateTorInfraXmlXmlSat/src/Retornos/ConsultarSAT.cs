/*
 * Declares an empty class with no members, so its instances carry no data.
 */
namespace QuateTor.Infra.Xml.XmlSat.Retornos
{
    public class ConsultarSAT
    {}
}
