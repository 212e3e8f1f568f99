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
                "&SLT_="+ BelongToFreightHeaderNo +
                "&SLT_=" + VendorId;
        }
    }
}
