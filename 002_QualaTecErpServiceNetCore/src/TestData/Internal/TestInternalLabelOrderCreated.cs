/*
 * Plain settable data holder for a created label order: vendor, article, vendor label type and
 * pallet count.
 */
namespace QualaTec.Erp.Service.TestData.Internal
{
    public class TestInternalLabelOrderCreated
    {
        public string VendorId { get; set; }
        public string ArticleId { get; set; }
        public int LabelTypeVendor { get; set; }
        public int QuantityOfPallets { get; set; }
    }
}
