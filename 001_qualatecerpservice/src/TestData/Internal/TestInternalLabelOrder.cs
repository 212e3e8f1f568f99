/*
 * Declares two plain property holders for label order test data: one for the inputs of a created
 * order and one for the values of a printed label. Neither has logic or defaults beyond those of
 * its property types.
 */
using System;
using QualaTec.Erp.Service.BisonContracts.Fetch.Label;

namespace QualaTec.Erp.Service.TestData.Internal
{
    public class TestInternalLabelOrderCreated
    {
        public string VendorId { get; set; }
        public string ArticleId { get; set; }
        public int LabelTypeVendor { get; set; }
        public int QuantityOfPallets { get; set; }
    }

    /// <summary>
    /// Nothing here ties PrintedDate, PackedDate and BestBeforeDate to each other; any order among
    /// them comes from whoever fills the object.
    /// </summary>
    public class TestInternalLabelOrderPrinted
    {
        public int Id { get; set; }
        public int BatchNumber { get; set; }
        public int NumberLabels { get; set; }
        public string CountryOfOrigin { get; set; }
        public DateTime PrintedDate { get; set; }
        public DateTime PackedDate { get; set; }
        public DateTime BestBeforeDate { get; set; }
        public string PotatoSortCode { get; set; }
        public string Barcode { get; set; }
        public string GrowingNumber { get; set; }
    }
}
