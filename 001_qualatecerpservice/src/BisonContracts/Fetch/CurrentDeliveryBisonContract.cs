  /*
   * Holds one delivery order line as read from Bison, under its raw field names.
   * CurrentDeliveryContract reads it in its constructor: OLTI and DATE are int dates that
   * BisonConvertHelper turns into DateTime, FLAG is cast to LabelOrderChangeFlagEnum, and the rest
   * are copied one to one.
   */
  namespace QualaTec.Erp.Service.BisonContracts.Fetch {
    public class CurrentDeliveryBisonContract {
        /// <summary>
        /// Becomes WarehouseId; LST_BEN at the end becomes WarehouseName.
        /// </summary>
        public string LST { get; set; }
        public string ITXT { get; set; }
        public bool WITEM { get; set; }
        public bool PCONF { get; set; }
        public decimal OABRV { get; set; } //GrossWeight
        public string BENH { get; set; } //BaseUnitOfMeasureCode
        public int DTYP { get; set; }
        public string ANR { get; set; }
        public int POS { get; set; }
        public int OLTI { get; set; }
        public int KVA2 { get; set; }
        public string ENH { get; set; }
        public int PEK { get; set; }
        public decimal PRIS { get; set; } //DirectUnitCost
        public string PEH { get; set; }
        public string TXT { get; set; }
        public decimal RBE { get; set; } //LineAmount
        public string PGR { get; set; }
        public string ENHO { get; set; } //OrderUnitOfMeasure
        public string AID { get; set; }
        public int KVA1 { get; set; }
        public string BEN { get; set; }
        public int VIKT { get; set; }
        public decimal OANTV { get; set; } // Netweight
        public int DATE { get; set; } // OrderReleasedDate
        public int APP { get; set; } // QtyOnPallet
        public string LNR_BEN { get; set; }
        public string KOSL { get; set; }
        public string KNR { get; set; }
        public string KNAM { get; set; }
        public string VREF { get; set; }
        public string NAM { get; set; }
        public string EMAI { get; set; }
        /// <summary>
        /// Kept as an int; its meaning comes from the enum cast in CurrentDeliveryContract, which
        /// does not check the range.
        /// </summary>
        public int FLAG { get; set; }
        /// <summary>
        /// Copied into OriginalQuantity, alongside KVA2 as Quantity and KVA1 as OrderQuantity.
        /// </summary>
        public int KVAU { get; set; }
        public string SPED { get; set; }
        public string LST_BEN { get; set; }
    }
}
