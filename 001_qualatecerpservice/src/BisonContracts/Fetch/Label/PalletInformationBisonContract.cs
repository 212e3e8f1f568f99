/*
 * Raw pallet label row under Bison field names, read by PalletInformationContract. USED, PACKD and
 * IDAT are int dates that the contract converts to nullable DateTimes, PVIKT and LVIKT are decimal
 * weights, and the boolean fields BFJN, PDJN and GRJN become the Use flags. System.ComponentModel
 * is imported for the Description attribute on PRTORD.
 */
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class PalletInformationBisonContract
    {
        public int EID { get; set; }
        public string BAR { get; set; }
        public string AID { get; set; }
        public string GTIN { get; set; }
        public string BEN { get; set; }
        public int NTV { get; set; }
        public bool BFJN { get; set; }
        public bool PDJN { get; set; }
        public bool LKRA { get; set; }
        public bool EVV { get; set; }
        public int APP { get; set; }
        public string GROW { get; set; }
        public int PACKD { get; set; }
        public int USED { get; set; }
        public bool GRJN { get; set; }
        [Description("Order id (If from odlarweb = '-', if from bison actual id)")]
        public string PRTORD { get; set; }
        public decimal PVIKT { get; set; }
        public decimal LVIKT { get; set; }
        public string SSCC { get; set; }
        public int SCCT { get; set; }
        public string EBESTNR { get; set; }
        public int IDAT { get; set; }
    }
}
