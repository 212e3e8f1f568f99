/*
 * Raw delivery-line record under Bison column names, read property by property in
 * CurrentDeliveryContract's constructor. OLTI and DATE hold integer-encoded dates that are turned
 * into DateTime there, and PEK is read into two target properties.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class CurrentDeliveryBisonContract
    {
        public bool WITEM { get; set; }
        public bool PCONF { get; set; }
        public decimal OABRV { get; set; }
        public string BENH { get; set; }
        public int DTYP { get; set; }
        public string ANR { get; set; }
        public int POS { get; set; }
        public int OLTI { get; set; }
        public int KVA2 { get; set; }
        public string ENH { get; set; }
        public int PEK { get; set; }
        public decimal PRIS { get; set; }
        public string PEH { get; set; }
        public string TXT { get; set; }
        public decimal RBE { get; set; }
        public string PGR { get; set; }
        public string ENHO { get; set; }
        public string AID { get; set; }
        public int KVA1 { get; set; }
        public string BEN { get; set; }
        public int VIKT { get; set; }
        public decimal OANTV { get; set; }
        /// <summary>
        /// Integer date that BisonConvertHelper.ConvertBisonDateToDateTime turns into
        /// OrderReleasedDate.
        /// </summary>
        public int DATE { get; set; }
        public int APP { get; set; }
        public string LNR_BEN { get; set; }
        public string KOSL { get; set; }
    }
}
