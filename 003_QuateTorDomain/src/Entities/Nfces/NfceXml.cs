/*
 * Stores an NFC-e's XML text keyed by NfceId.
 */
namespace QuateTor.Domain.Entities.Nfces
{
    public class NfceXml
    {
        public string Xml { get; set; }
        public long NfceId { get; set; }
    }
}
