/*
 * Turns one raw Bison label-order record, whose properties carry short column codes, into a
 * contract with descriptive property names. The main constructor copies each field across. It
 * sends the integer shipment date through BisonConvertHelper and three integer codes (ETY, LBDT,
 * OUR) through private converters that map them onto enums. Each converter returns an
 * ErrorNotImplemented member instead of throwing, so a record with an unknown code still produces
 * a complete object. Building without a record throws unless the caller passes true, and Clone
 * returns a member-by-member copy.
 */
using QualaTec.Erp.Service.BisonContracts.Types;
using QualaTec.Erp.Service.Helpers;
using System;
using System.ComponentModel;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class LabelOrderContract : ICloneable
    {
        /// <summary>
        /// Every one of the class's properties is assigned from this one record, with no defaults
        /// of its own. A null bisonContract throws a NullReferenceException at the first
        /// assignment.
        /// </summary>
        public LabelOrderContract(LabelOrderBisonContract bisonContract)
        {
            Id = bisonContract.EID;
            OrderId = bisonContract.ORDER;
            OrderLineId = bisonContract.ORDERPOS;
            ArticleId = bisonContract.AID;
            ArticleName = bisonContract.BEN;
            LabelName = bisonContract.LBLD;
            LabelType = bisonContract.LBLT;
            LabelTypeLayout = bisonContract.LAYOUT;
            LabelSSCCNumber = bisonContract.LABELNO;
            LabelStart = bisonContract.LABELSTART;
            IpNumber = bisonContract.SMAK;
            // ETY is not cast directly: ConvertToLabelOrderType checks it against the enum first.
            // For example, a code that no LabelOrderType member carries ends up as
            // LabelOrderType.ErrorNotImplemented instead of an undefined enum value.
            LabelOrderType = ConvertToLabelOrderType(bisonContract.ETY);
            VendorId = bisonContract.LNR;
            VendorName = bisonContract.LNAM;
            QuantityOfPallets = bisonContract.ANTP;
            // SHIPDATE arrives as an integer; BisonConvertHelper turns it into the DateTime kept
            // in ShipmentDate.
            ShipmentDate = BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.SHIPDATE);
            CountryRegionOfOriginCode = bisonContract.ULND;
            OriginDescription = bisonContract.ULND_TXT;
            ClassId = bisonContract.QCLS;
            LabelEANNumber = bisonContract.EAN;
            QuantityByPallet = bisonContract.APP;
            QuantityPartPallets = bisonContract.APL;
            IsForceCountryOfOrigin = bisonContract.FCO;
            CertifiedByOrganisationType = bisonContract.CBO;
            // LBDT, and OUR further down, follow the same checked conversion as ETY, each with its
            // own ErrorNotImplemented fallback.
            LabelDateType = ConvertToLabelDateType(bisonContract.LBDT);
            DurabilityDays = bisonContract.HBD;
            SjvNumber = bisonContract.SJV;
            CultureName = bisonContract.CULB;
            QuantityWeightRatioName = bisonContract.QWRD;
            Size = bisonContract.SIZX;
            VendorGLNNumber = bisonContract.TPID;
            VendorInitials = bisonContract.NAMK;
            OrderOriginType = ConvertToOrderOriginType(bisonContract.OUR);
            LabelTypeName = bisonContract.LBLT_TXT;
            InHousePrinterSelection = bisonContract.IHPS;
            IsFetched = bisonContract.GET1;
            IsFetched2 = bisonContract.GET2;
            Brand = bisonContract.VMA;
            CultureId = bisonContract.PGR;
            Temperature = bisonContract.TMP;
            CustomerArticleNumber = bisonContract.AB4;
            SubCultureId = bisonContract.SPGR;
            SubCultureName = bisonContract.SPGR_TXT;
        }

        /// <summary>
        /// The default argument is false, so new LabelOrderContract() throws. Only new
        /// LabelOrderContract(true) returns, leaving strings null, numbers zero, bools false,
        /// ShipmentDate at DateTime.MinValue and each enum at its zero value, whether or not that
        /// value is a named member.
        /// </summary>
        public LabelOrderContract(bool isUsedOnlyForTesting = false)
        {
            if (!isUsedOnlyForTesting)
            {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }

        /// <summary>
        /// Each Description attribute records the Bison column and NAV field a property relates to.
        /// It is metadata readable by reflection and plays no part in the constructor, which
        /// assigns every property explicitly.
        /// </summary>
        [Description("Bison: EID - NAV: ?, Using: EntryNo")]
        public int Id { get; set; }
        [Description("Bison: ORDER - NAV: OrderNo")]
        public int OrderId { get; set; }
        [Description("Bison: ORDERPOS - NAV: OrderLineNo")]
        public int OrderLineId { get; set; }
        [Description("Bison: AID - NAV: ItemId")]
        public string ArticleId { get; set; }
        [Description("Bison: BEN - NAV: Article desc")]
        public string ArticleName { get; set; }
        [Description("Bison: LBLD - NAV: LabelDescription")]
        public string LabelName { get; set; }
        [Description("Bison: ETY - NAV: LabelType")]
        public int LabelType { get; set; }
        [Description("Bison: LAYOUT - NAV: Layout")]
        public string LabelTypeLayout { get; set; }
        [Description("Bison: LABELNO - NAV: LabelSSCCNo")]
        public int LabelSSCCNumber { get; set; }
        [Description("Bison: LABELSTART - NAV: ")]
        public int LabelStart { get; set; }
        /// <summary>
        /// When built from a record, this holds either a defined LabelOrderType member or
        /// ErrorNotImplemented, never an arbitrary cast integer.
        /// </summary>
        public LabelOrderType LabelOrderType { get; set; }
        [Description("Bison: LNR - NAV: VendorId")]
        public string VendorId { get; set; }
        [Description("Bison: LNAM - NAV: VendorName")]
        public string VendorName { get; set; }
        [Description("Bison: ANTP - NAV: QuantityOfPallets")]
        public int QuantityOfPallets { get; set; }
        [Description("Bison: SHIPDATE - NAV: ShipmentDate")]
        public DateTime ShipmentDate { get; set; }
        [Description("Bison: SMAK - NAV: IpNo ")]
        public string IpNumber { get; set; }
        [Description("Bison: ULND - NAV: CountryRegionOfOriginCode")]
        public string CountryRegionOfOriginCode { get; set; }
        [Description("Bison: QCLS - NAV: Class")]
        public int ClassId { get; set; }
        [Description("Bison: ULND_TXT - NAV: OriginDescription")]
        public string OriginDescription { get; set; }
        [Description("Bison: EAN - NAV: EAN 14 or EAN 14 Pallet??")]
        public string LabelEANNumber { get; set; }
        [Description("Bison: APP - NAV: ?")]
        public int QuantityByPallet { get; set; }
        [Description("Bison: APL - NAV: ?")]
        public int QuantityPartPallets { get; set; }
        [Description("Bison: CBO - NAV: ?")]
        public int CertifiedByOrganisationType { get; set; }
        [Description("Bison: FCO - NAV: Vendor:[Force Country of Origin]")]
        public bool IsForceCountryOfOrigin { get; set; }
        [Description("Bison: LBDT - NAV: Item:[Date Type on Label]")]
        public LabelDateType LabelDateType { get; set; }
        [Description("Bison: HBD - NAV: Item:[Durability Days]")]
        public int DurabilityDays { get; set; }
        [Description("Bison: SJV - NAV: ")]
        public string SjvNumber { get; set; }
        [Description("Bison: CULB - NAV: ")]
        public string CultureName { get; set; }
        public string CultureId { get; set; }
        [Description("Bison: QWRD - NAV: ")]
        public string QuantityWeightRatioName { get; set; }
        [Description("Bison: SIZX - NAV: ")]
        public string Size { get; set; }
        [Description("Bison: TPID - NAV: ")]
        public string VendorGLNNumber { get; set; }
        [Description("Bison: NAMK - NAV: ")]
        public string VendorInitials { get; set; }
        /// <summary>
        /// Filled from OUR through ConvertToOrderOriginType, so an undefined code becomes
        /// OrderOriginType.ErrorNotImplemented.
        /// </summary>
        public OrderOriginType OrderOriginType { get; set; }
        public int InHousePrinterSelection { get; set; }
        public string LabelTypeName { get; set; }
        public bool IsFetched { get; set; }
        public bool IsFetched2 { get; set; }
        [Description("Bison: VMA")]
        public string Brand { get; set; }
        public int Temperature { get; set; }
        public string CustomerArticleNumber { get; set; }
        public string SubCultureId { get; set; }
        public string SubCultureName { get; set; }

        #region Convert methods

        /// <summary>
        /// Casts etyValue only when Enum.IsDefined finds a LabelOrderType member with exactly that
        /// value. Any other value, and any exception the check throws, yields ErrorNotImplemented,
        /// so this field never makes the constructor fail.
        /// </summary>
        private LabelOrderType ConvertToLabelOrderType(int etyValue)
        {
            try
            {
                return Enum.IsDefined(typeof(LabelOrderType), etyValue) ? (LabelOrderType)etyValue : LabelOrderType.ErrorNotImplemented;
            }
            catch (Exception)
            {
                return LabelOrderType.ErrorNotImplemented;
            }
        }

        /// <summary>
        /// Same check-then-cast as ConvertToLabelOrderType, applied to the LBDT code with
        /// LabelDateType.ErrorNotImplemented as the fallback.
        /// </summary>
        private LabelDateType ConvertToLabelDateType(int lbdtValue)
        {
            try
            {
                return Enum.IsDefined(typeof(LabelDateType), lbdtValue) ? (LabelDateType)lbdtValue : LabelDateType.ErrorNotImplemented;
            }
            catch (Exception)
            {
                return LabelDateType.ErrorNotImplemented;
            }
        }

        /// <summary>
        /// Same check-then-cast again, for the OUR code, falling back to
        /// OrderOriginType.ErrorNotImplemented.
        /// </summary>
        private OrderOriginType ConvertToOrderOriginType(int ourValue)
        {
            try
            {
                return Enum.IsDefined(typeof(OrderOriginType), ourValue) ? (OrderOriginType)ourValue : OrderOriginType.ErrorNotImplemented;
            }
            catch (Exception)
            {
                return OrderOriginType.ErrorNotImplemented;
            }
        }

        #endregion

        /// <summary>
        /// MemberwiseClone copies each property value. Since all of them are strings, numbers,
        /// bools, DateTime or enums, setting a property on the copy leaves the original unchanged;
        /// being virtual, a subclass can override it.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
