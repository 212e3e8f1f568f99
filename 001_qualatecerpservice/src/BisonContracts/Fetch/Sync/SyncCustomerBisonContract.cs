/*
 * Holds one customer row from a Bison sync fetch as twelve string fields, beside the UDAT and UTIM
 * strings inherited from BaseSyncBisonContract.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Sync
{
    /// <summary>
    /// Each field is a string, so values such as PNR or TEL are kept as text, leading zeros
    /// included, with no numeric parsing.
    /// </summary>
    public class SyncCustomerBisonContract : BaseSyncBisonContract
    {
        [System.ComponentModel.DescriptionAttribute("Id")]
        public string KNR { get; set; }
        [System.ComponentModel.DescriptionAttribute("Name")]
        public string NAMN { get; set; }
        [System.ComponentModel.DescriptionAttribute("Address1")]
        public string ADR1 { get; set; }
        [System.ComponentModel.DescriptionAttribute("Address2")]
        public string ADR2 { get; set; }
        [System.ComponentModel.DescriptionAttribute("PostCode")]
        public string PNR { get; set; }
        [System.ComponentModel.DescriptionAttribute("City")]
        public string ORT { get; set; }
        [System.ComponentModel.DescriptionAttribute("CountryId")]
        public string LAND { get; set; }
        [System.ComponentModel.DescriptionAttribute("Phone")]
        public string TEL { get; set; }
        [System.ComponentModel.DescriptionAttribute("FAX")]
        public string FAX { get; set; }
        [System.ComponentModel.DescriptionAttribute("EMAI")]
        public string EMAI { get; set; }
        [System.ComponentModel.DescriptionAttribute("KMAN")]
        public string KMAN { get; set; }
        [System.ComponentModel.DescriptionAttribute("MOMSREG")]
        public string MOMSREG { get; set; }
    }
}
