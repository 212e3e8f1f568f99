/*
 * Settable data holder for a printed label order: identifiers, label count, origin, three dates,
 * sort code, barcode and growing number, with no logic of its own.
 */
using System;
using QualaTec.Erp.Service.BisonContracts.Fetch;

namespace QualaTec.Erp.Service.TestData.Internal
{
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
