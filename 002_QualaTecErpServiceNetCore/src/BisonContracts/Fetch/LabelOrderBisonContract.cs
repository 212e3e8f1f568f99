/*
 * Label-order record under Bison column names, mostly annotated with the NAV field each
 * corresponds to; some annotations are blank or uncertain, and the properties from FCO onward
 * carry none. It has no constructor, so it is filled through its setters. LAYOUT is the only
 * computed member, derived from LBLT on every read.
 */
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class LabelOrderBisonContract
    {
        [Description("NAV: OrderNo")]
        public int ORDER { get; set; }

        [Description("NAV: OrderLineNo")]
        public int ORDERPOS { get; set; }

        [Description("NAV: LabelId")]
        public int EID { get; set; }

        [Description("NAV: LabelType")]
        public int ETY { get; set; }

        [Description("NAV: VendorId")]
        public string LNR { get; set; }

        [Description("NAV: ItemId")]
        public string AID { get; set; }

        [Description("NAV: Article desc")]
        public string BEN { get; set; }

        [Description("NAV: QuantityOfPallets")]
        public int ANTP { get; set; }

        /// <summary>
        /// Shipment date kept as the raw integer Bison date; no conversion to DateTime happens in
        /// this class.
        /// </summary>
        [Description("NAV: ShipmentDate")]
        public int SHIPDATE { get; set; }

        [Description("NAV: ")]
        public string LNAM { get; set; }

        [Description("NAV: IpNo")]
        public string SMAK { get; set; }

        [Description("NAV: CountryRegionOfOriginCode")]
        public string ULND { get; set; }

        /// <summary>
        /// LBLT, not ETY, drives LAYOUT, although both are annotated as the NAV label type.
        /// </summary>
        [Description("NAV: LabelType")]
        public int LBLT { get; set; }

        [Description("NAV: LabelDescription")]
        public string LBLD { get; set; }

        [Description("NAV: Class")]
        public int QCLS { get; set; }

        [Description("NAV: OriginDescription")]
        public string ULND_TXT { get; set; }

        [Description("NAV: LabelSSCCNo")]
        public int LABELNO { get; set; }

        [Description("NAV: ")]
        public int LABELSTART { get; set; }

        /// <summary>
        /// Read-only, so it always tracks the current LBLT: values above 9 are printed as they are
        /// and anything else gets a leading "0". For example, LBLT 7 gives "07", 9 gives "09", 10
        /// gives "10" and 123 gives "123".
        /// </summary>
        [Description("NAV: Layout")]
        public string LAYOUT { get { return LBLT > 9 ? LBLT.ToString() : "0" + LBLT.ToString(); } }

        [Description("NAV: EAN 14 or EAN 14 Pallet??")]
        public string EAN { get; set; }

        [Description("NAV: EAN 14 or EAN 14 Pallet??")]
        public int APP { get; set; }

        [Description("NAV: EAN 14 or EAN 14 Pallet??")]
        public int APL { get; set; }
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
    }
}
