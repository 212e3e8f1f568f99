/*
 * Raw invoice header record as read from Bison, with each column's NAV counterpart noted in a
 * Description attribute. FFDAT and FDAT are integer dates that PurchaseInvoiceOrderHeaderContract
 * converts to DateTime values. FBEL and TBEL are decimal amounts, the latter including VAT.
 */
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class PurchaseInvoiceOrderHeaderBisonContract
    {
        [Description("NAV: No")]
        public string INR { get; set; }
        [Description("NAV: Order No")]
        public string ONR { get; set; }
        [Description("NAV: Currency Code")]
        public string VAL { get; set; }
        [Description("NAV: Due Date")]
        public int FFDAT { get; set; }
        [Description("NAV: Pay-to Vendor No")]
        public string LNR { get; set; }
        [Description("NAV: Pay-to Name")]
        public string NAMN { get; set; }
        [Description("NAV: Pay-to Address")]
        public string ADR { get; set; }
        [Description("NAV: Pay-to Post Code")]
        public string PNR { get; set; }
        [Description("NAV: Pay-to City")]
        public string ORT { get; set; }
        [Description("Vendor Invoice No")]
        public string LFNR { get; set; }
        [Description("Amount")]
        public decimal FBEL { get; set; }
        [Description("Amount Incl VAT")]
        public decimal TBEL { get; set; }
        /// <summary>
        /// FDAT is the posting date as an integer; the contract converts it the same way as FFDAT.
        /// </summary>
        [Description("NAV: Posting Date")]
        public int FDAT { get; set; }        
    }
}
