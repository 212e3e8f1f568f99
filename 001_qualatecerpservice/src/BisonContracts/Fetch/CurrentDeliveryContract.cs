  /*
   * Turns a raw Bison delivery line into a named, cloneable object. The constructor copies most
   * fields one to one; the two int dates OLTI and DATE pass through
   * BisonConvertHelper.ConvertBisonDateToDateTime, and FLAG is cast straight to
   * LabelOrderChangeFlagEnum. The bool constructor throws unless called with true, so production
   * code must build instances from a CurrentDeliveryBisonContract. Clone, required by
   * ISharedCloneable, returns a member-by-member copy.
   */
  using QualaTec.Auth.Contract.SharedInterfaces;
using QualaTec.Erp.Service.Data;
using QualaTec.Erp.Service.Helpers;
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch {
    public class CurrentDeliveryContract : ISharedCloneable {
        /// <summary>
        /// A null bisonContract throws NullReferenceException on the first field read; nothing here
        /// checks for it.
        /// </summary>
        public CurrentDeliveryContract(CurrentDeliveryBisonContract bisonContract) {
            this.DocumentType = bisonContract.DTYP;
            this.DocumentNumber = bisonContract.ANR;
            this.LineNumber = bisonContract.POS;
            // Bison keeps dates as int, so RequestedReceiptDate holds the DateTime the helper
            // builds from OLTI.
            this.RequestedReceiptDate = BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.OLTI); 
            this.Quantity = bisonContract.KVA2;
            this.UnitOfMeasure = bisonContract.ENH;
            this.QtyPerUnitOfMeasure = bisonContract.PEK;
            this.DirectUnitCost = bisonContract.PRIS;
            this.LineVolume = bisonContract.PEK;
            this.LineComment = bisonContract.TXT;
            this.LineAmount = bisonContract.RBE;
            this.BaseUnitOfMeasureCode = bisonContract.BENH;
            this.OrderUnitOfMeasure = bisonContract.ENHO;
            this.ArticleId = bisonContract.AID;
            this.OrderQuantity = bisonContract.KVA1;
            this.ArticleDescription = bisonContract.BEN;
            this.GrossWeight = bisonContract.OABRV;
            this.NetWeight = bisonContract.OANTV;
            this.AllPalletsConfirmed = bisonContract.PCONF;
            this.OrderReleasedDate = BisonConvertHelper.ConvertBisonDateToDateTime(bisonContract.DATE);
            this.PalletName = bisonContract.KOSL;
            this.IsWeightItem = bisonContract.WITEM;
            this.QtyOnPallet = bisonContract.APP;
            this.CultureId = bisonContract.PGR;

            this.CustomerName = bisonContract.KNAM;
            this.CustomerId = bisonContract.KNR;
            this.SellerInitials = bisonContract.VREF;
            this.SellerEmail = bisonContract.EMAI;
            this.SellerName = bisonContract.NAM;

            // A plain cast with no Enum.IsDefined check: a FLAG value that matches no member is
            // stored as that raw number. This differs from LabelDateType in ArticleContract, which
            // falls back to ErrorNotImplemented.
            this.ChangedFlag = (LabelOrderChangeFlagEnum)bisonContract.FLAG;
            this.OriginalQuantity = bisonContract.KVAU;
            this.Dispatcher = bisonContract.SPED;
            this.OrderLineText = bisonContract.ITXT;

            this.WarehouseId = bisonContract.LST;
            this.WarehouseName = bisonContract.LST_BEN;
        }

        public string WarehouseName { get; set; }

        public string WarehouseId { get; set; }

		public string OrderLineText { get; set; }

		/// <summary>
		/// A bare new CurrentDeliveryContract() binds here with false and throws. Tests pass true
		/// for an instance with all properties at their defaults, the DateTime fields at
		/// DateTime.MinValue.
		/// </summary>
		public CurrentDeliveryContract(bool isUsedOnlyForTesting = false) {
            if (!isUsedOnlyForTesting) {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        } 

        public int DocumentType { get; set; }
        public string DocumentNumber { get; set; }
        public int LineNumber { get; set; }
        public DateTime RequestedReceiptDate { get; set; }
        /// <summary>
        /// Taken from KVA2, while OrderQuantity comes from KVA1 and OriginalQuantity from KVAU; the
        /// three are kept apart and never compared here.
        /// </summary>
        public int Quantity { get; set; }
        public string UnitOfMeasure { get; set; }
        public int QtyPerUnitOfMeasure { get; set; }
        public decimal DirectUnitCost { get; set; }
        public decimal LineVolume { get; set; }
        public string LineComment { get; set; }
        public decimal LineAmount { get; set; }
        public string BaseUnitOfMeasureCode { get; set; }
        public string OrderUnitOfMeasure { get; set; }
        public string ArticleId { get; set; }
        public int OrderQuantity { get; set; }
        public string ArticleDescription { get; set; }
        public decimal GrossWeight { get; set; }
        public decimal NetWeight { get; set; }
        public bool AllPalletsConfirmed { get; set; }
        public DateTime OrderReleasedDate { get; set; }
        public string PalletName { get; set; }
        public bool IsWeightItem { get; set; }
        public int QtyOnPallet { get; set; }
        public string CultureId { get; set; }



        public string CustomerName { get; set; }
        public string CustomerId { get; set; }
        public string SellerInitials { get; set; }
        public string SellerName { get; set; }
        public string SellerEmail { get; set; }

        public LabelOrderChangeFlagEnum ChangedFlag { get; set; }
        public int OriginalQuantity { get; set; }
        public string Dispatcher { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Every property is a value type, an enum, a
        /// DateTime or an immutable string, so changing the copy never changes the original. The
        /// method is virtual so that a derived type can return its own copy.
        /// </summary>
        public virtual object Clone() {
            return this.MemberwiseClone();
        }
    }
}
