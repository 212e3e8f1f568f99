/*
 * Holds a raw label order row as Bison returns it, under many short field names. The only
 * behaviour is the computed LAYOUT and a constructor that creates FB ahead of time. Everything
 * else is a plain mutable property for a caller or serializer to fill.
 */
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    /// <summary>
    /// The Description attributes repeat the NAV names from the summaries, so they can be read at
    /// runtime through System.ComponentModel. Some are empty or marked with question marks and give
    /// no mapping.
    /// </summary>
    public class LabelOrderBisonContract
    {
        /// <summary>
        /// NAV: OrderNo
        /// </summary>
        [Description("NAV: OrderNo")]
        public int ORDER { get; set; }
        /// <summary>
        /// NAV: OrderLineNo
        /// </summary>
        [Description("NAV: OrderLineNo")]
        public int ORDERPOS { get; set; }
        /// <summary>
        /// NAV: LabelId
        /// </summary>
        [Description("NAV: LabelId")]
        public int EID { get; set; }
        /// <summary>
        /// NAV: LabelType
        /// </summary>
        [Description("NAV: LabelType")]
        public int ETY { get; set; }
        /// <summary>
        /// NAV: VendorId
        /// </summary>
        [Description("NAV: VendorId")]
        public string LNR { get; set; }
        /// <summary>
        /// NAV: ItemId
        /// </summary>
        [Description("NAV: ItemId")]
        public string AID { get; set; }
        /// <summary>
        /// NAV: Article desc
        /// </summary>
        [Description("NAV: Article desc")]
        public string BEN { get; set; }
        /// <summary>
        /// NAV: QuantityOfPallets
        /// </summary>
        [Description("NAV: QuantityOfPallets")]
        public int ANTP { get; set; }
        /// <summary>
        /// NAV: ShipmentDate
        /// </summary>
        [Description("NAV: ShipmentDate")]
        public int SHIPDATE { get; set; }
        /// <summary>
        /// NAV: ???
        /// </summary>
        [Description("NAV: ")]
        public string LNAM { get; set; }
        /// <summary>
        /// NAV: IpNo
        /// </summary>
        [Description("NAV: IpNo")]
        public string SMAK { get; set; }
        /// <summary>
        /// NAV: CountryRegionOfOriginCode
        /// </summary>
        [Description("NAV: CountryRegionOfOriginCode")]
        public string ULND { get; set; }


        /// <summary>
        /// NAV: LabelType
        /// </summary>
        [Description("NAV: LabelType")]
        public int LBLT { get; set; }
        /// <summary>
        /// NAV: LabelDescription
        /// </summary>
        [Description("NAV: LabelDescription")]
        public string LBLD { get; set; }
        /// <summary>
        /// NAV: Class
        /// </summary>
        [Description("NAV: Class")]
        public int QCLS { get; set; }
        /// <summary>
        /// NAV: OriginDescription
        /// </summary>
        [Description("NAV: OriginDescription")]
        public string ULND_TXT { get; set; }
        /// <summary>
        /// NAV: LabelSSCCNo
        /// </summary>
        [Description("NAV: LabelSSCCNo")]
        public int LABELNO { get; set; }
        /// <summary>
        /// NAV: ????
        /// </summary>
        [Description("NAV: ")]
        public int LABELSTART { get; set; }
        /// <summary>
        /// NAV: Layout
        /// </summary>
        [Description("NAV: Layout")]
        public string LAYOUT
        {
            // Getter only, so LAYOUT cannot be assigned and always follows the current LBLT.
            get
            {
                // Pads LBLT to at least two digits. For example 7 gives "07", 0 gives "00", while
                // 12 stays "12" through the else branch.
                if (LBLT <= 9)
                    return "0" + LBLT.ToString();
                else
                    return LBLT.ToString();
            }
        }
        /// <summary>
        /// NAV: EAN 14 or EAN 14 Pallet??
        /// </summary>
        [Description("NAV: EAN 14 or EAN 14 Pallet??")]
        public string EAN { get; set; }
        /// <summary>
        /// NAV: EAN 14 or EAN 14 Pallet??
        /// </summary>
        [Description("NAV: EAN 14 or EAN 14 Pallet??")]
        public int APP { get; set; }
        /// <summary>
        /// NAV: EAN 14 or EAN 14 Pallet??
        /// </summary>
        [Description("NAV: EAN 14 or EAN 14 Pallet??")]
        public int APL { get; set; }
        /// <summary>
        /// None of the properties from here on carry a NAV summary or Description attribute.
        /// </summary>
        public bool FCO { get; set; }
        public int CBO { get; set; }
        public int LBDT { get; set; }
        public int HBD { get; set; }
        public string SJV { get; set; }
        public string CULB { get; set; }
        public string QWRD { get; set; }
        public string SIZX { get; set; }
        public string TPID { get; set; }
        public string NAMK { get; set; }
        public int OUR { get; set; }
        public string LBLT_TXT { get; set; }
        public int IHPS { get; set; }
        public bool GET1 { get; set; }
        public bool GET2 { get; set; }
        public string VMA { get; set; }
        public string PGR { get; set; }
        public int TMP { get; set; }
        public string AB4 { get; set; }
        public string SPGR { get; set; }
        public string SPGR_TXT { get; set; }
        public string AB2 { get; set; }
        public string KNR { get; set; }
        public string DIS { get; set; }
        public string SPED { get; set; }
        public string VREF { get; set; }
        public string PLT { get; set; }
        public int APF { get; set; }
        /// <summary>
        /// KVA is an int here, while LineBisonContract declares its KVA as decimal.
        /// </summary>
        public int KVA { get; set; }
        public string VXTPNR { get; set; }
        public string LATN { get; set; }
        public string SKAD { get; set; }
        public string EAN13 { get; set; }
        public string VXTPT { get; set; }
        public string KNAM { get; set; }
        public string STORE { get; set; }
        public string ITXT { get; set; }
        public string NAM { get; set; }
        public string EMAI { get; set; }
        public string ADID { get; set; }
        /// <summary>
        /// FLAG is an int, as in DeliveryStatisticBisonContract, where it is cast to
        /// LabelOrderChangeFlagEnum.
        /// </summary>
        public int FLAG { get; set; }
        public int ANTEPP { get; set; }
        public string ODLT { get; set; }
        /// <summary>
        /// Same field names as in DeliveryStatisticBisonContract, where LST becomes WarehouseId and
        /// LST_BEN becomes WarehouseName.
        /// </summary>
        public string LST { get; set; }
        public string LST_BEN { get; set; }

        /// <summary>
        /// Nested customer data. Several of its names (KNR, KNAM, VREF, EMAI, SPED, AB4, STORE,
        /// ADID, PLT, DIS) match top-level properties, and nothing here copies between the two
        /// sets, so they can differ.
        /// </summary>
        public CustomerInfo FB { get; set; }

        public class CustomerInfo
        {
            public string KNR { get; set; }
            public string KNAM { get; set; }
            public string VREF { get; set; }
            public string SNAM { get; set; }
            public string EMAI { get; set; }
            public string SPED { get; set; }
            public string AB4 { get; set; }
            public string STORE { get; set; }
            public string ADID { get; set; }
            public string PLT { get; set; }
            public string DIS { get; set; }

            /// <summary>
            /// Leaves every string null.
            /// </summary>
            public CustomerInfo()
            { }
        }

        public LabelOrderBisonContract()
        {
            // Creating FB here means it is not null right after construction, so callers can set
            // its fields directly. A setter or deserializer can still replace it with null later.
            FB = new CustomerInfo();
        }
    }
}
