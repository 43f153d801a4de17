/*
 * XML text for a CF-e plus a reference back to its Cfe.
 */
namespace QuateTor.Domain.Entities.Sats
{
    public class CfeXml
    {
        public string Xml { get; set; }
        public Cfe Cfe { get; set; }
    }
}
