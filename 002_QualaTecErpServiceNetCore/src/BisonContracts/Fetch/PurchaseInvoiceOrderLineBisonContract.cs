/*
 * Raw purchase invoice line as Bison delivers it, one property per column, with the matching NAV
 * field named in its Description attribute. INR is the document number and SENR numbers the line
 * within it; amounts and quantities are decimals. PurchaseInvoiceOrderLineContract reads every
 * column, converting OLTI to a date and SOLT to an enum.
 */
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class PurchaseInvoiceOrderLineBisonContract
    {
        [Description("NAV: Document No.")]
        public string INR { get; set; }
        [Description("NAV: Line No.")]
        public int SENR { get; set; }
        [Description("NAV: No.")]
        public string AID { get; set; }
        [Description("NAV: Description")]
        public string BEN { get; set; }
        /// <summary>
        /// KVA is the quantity in the order unit LEH, while KVAPEH further down is the quantity in
        /// the unit PEH. The contract keeps both pairs separately.
        /// </summary>
        [Description("NAV: Order Quantity")]
        public decimal KVA { get; set; }
        [Description("NAV: Order Unit of Measure Code")]
        public string LEH { get; set; }
        [Description("NAV: Direct Unit Cost")]
        public decimal NPR { get; set; }
        [Description("NAV: Unit Price (LCY)")]
        public decimal NPRL { get; set; }
        [Description("NAV: Line Amount")]
        public decimal RBE { get; set; }
        [Description("NAV: Line Discount %")]
        public decimal RABP { get; set; }
        [Description("NAV: Line Discount Amount")]
        public decimal RABB { get; set; }
        [Description("NAV: Amount")]
        public decimal AMT { get; set; }
        [Description("NAV: Amount Including VAT")]
        public decimal RTOT { get; set; }
        [Description("NAV: VAT %")]
        public decimal MOP { get; set; }
        [Description("NAV: Culture Item No_")]
        public string PGR { get; set; }
        [Description("NAV: Re-cycled Packing Code")]
        public string PANT { get; set; }
        [Description("NAV: Quantity")]
        public decimal KVAPEH { get; set; }
        [Description("NAV: Unit of Measure")]
        public string PEH { get; set; }
        /// <summary>
        /// OLTI is an integer date, which the contract converts through BisonConvertHelper into
        /// ExpectedReceiptDate.
        /// </summary>
        [Description("NAV: Expected Receipt Date")]
        public int OLTI { get; set; }
        [Description("NAV: Type")]        
        public int ROWTYPE { get; set; }
        /// <summary>
        /// SOLT is a raw integer. The contract maps it to SetOffLineType, falling back to
        /// ErrorNotImplemented for values the enum doesn't define.
        /// </summary>
        [Description("NAV: Set-Off Line Type")]
        public int SOLT { get; set; }
        [Description("NAV: Gen Prod Posting Group")]
        public string AKAT { get; set; }
        [Description("NAV: QuantityBase")]
        public decimal QBASE { get; set; }
        [Description("NAV: Expense To LineNo")]
        public int ETLNO { get; set; }
    }
}
