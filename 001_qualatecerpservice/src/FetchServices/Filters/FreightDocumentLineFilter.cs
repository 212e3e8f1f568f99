/*
 * Always emits the vendor parameter, then the freight document number parameter. A null value
 * concatenates as empty text, leaving that parameter with no value.
 */
namespace QualaTec.Erp.Service.FetchServices.Filters
{
    public class FreightDocumentLineFilter
    {
        public string VendorId { get; set; }
        public string FreightDocumentNumber { get; set; }

        public override string ToString()
        {
            return
                string.Empty +
                "&SLT_LNR=" + VendorId +
                "&SLT_PLN=" + FreightDocumentNumber;
        }
    }
}
