/*
 * Raw quality PDF document row under Bison field names; CDAT is the only int date field, and the
 * rest are strings.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Documents
{
    public class QualityPdfDocumentBisonContract
    {
        public string QCID { get; set; }
        public int CDAT { get; set; }
        public string ANR { get; set; }
        public string LNR { get; set; }
        public string AID { get; set; }
        public string BEN { get; set; }
    }
}
