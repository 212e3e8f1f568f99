/*
 * Always emits both the freight header number and vendor parameters, in that order. A null value
 * concatenates as empty text, giving a bare "&SLT_LNR=".
 */
namespace QualaTec.Erp.Service.FetchServices.Filters
{
    public class FreightDocumentBelongingDocNumberFilter
    {
        public string BelongToFreightHeaderNo { get; set; }
        public string VendorId { get; set; }

        public override string ToString()
        {
            return
                string.Empty +
                "&SLT_FRNR="+ BelongToFreightHeaderNo +
                "&SLT_LNR=" + VendorId;
        }
    }
}
