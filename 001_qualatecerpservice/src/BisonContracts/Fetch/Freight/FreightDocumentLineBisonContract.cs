/*
 * Raw freight document line: RRN is an int, ANTK a decimal, and KOSL and GMA strings.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Freight
{
    public class FreightDocumentLineBisonContract
    {
        public int RRN { get; set; }
        public decimal ANTK { get; set; }
        public string KOSL { get; set; }
        public string GMA { get; set; }
    }
}
