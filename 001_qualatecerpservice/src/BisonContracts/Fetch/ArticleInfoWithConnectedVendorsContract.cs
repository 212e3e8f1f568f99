  /*
   * Converts a Bison article-with-suppliers record into named properties. The constructor copies
   * each field one to one, and the untyped Suppliers value goes into VendorsDynamic unchanged. The
   * nested Vendor class separately maps a single VendorBisonContract to Id and Name. The bool
   * constructor throws unless passed true.
   */
  using System;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.BisonContracts.Fetch {
    public class ArticleInfoWithConnectedVendorsContract {
        public ArticleInfoWithConnectedVendorsContract(ArticleInfoWithConnectedVendorsBisonContract bisonContract) {
            this.ArticleId = bisonContract.AID;
            this.Ean13 = bisonContract.EAN13;
            this.Description1 = bisonContract.AB1;
            this.Description2 = bisonContract.AB2;
            this.QuantityPerPackage = bisonContract.APF;
            this.QuantityPerShelf = bisonContract.APL;
            this.QuantityPerPallet = bisonContract.APP;
            this.CustomerArticleId = bisonContract.LAID;
            this.VendorsDynamic = bisonContract.Suppliers;
            this.PurchasePrice = bisonContract.NPR;
            this.PriceUnit = bisonContract.PEH;
            this.NetWeight = bisonContract.NTV;
        }

        public decimal NetWeight { get; set; }

        public string PriceUnit { get; set; }

        /// <summary>
        /// Holds the Suppliers value exactly as received; it is typed object, so no structure is
        /// assumed.
        /// </summary>
        public object VendorsDynamic { get; set; }

        /// <summary>
        /// Calling with no argument throws; only true yields an empty instance for tests.
        /// </summary>
        public ArticleInfoWithConnectedVendorsContract(bool isUsedOnlyForTesting = false) {
            if (!isUsedOnlyForTesting) {
                throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
            }
        }

        public string ArticleId { get; set; }
        public string Ean13 { get; set; }
        public string Description1 { get; set; }
        public string Description2 { get; set; }
        public int QuantityPerPackage { get; set; }
        public int QuantityPerShelf { get; set; }
        public int QuantityPerPallet { get; set; }
        public string CustomerArticleId { get; set; }

        public decimal PurchasePrice { get; set; }
        public List<Vendor> Vendors { get; set; }
        public class Vendor {
            /// <summary>
            /// Copies LNR to Id and NAMN to Name; a null contract throws on the first read.
            /// </summary>
            public Vendor(ArticleInfoWithConnectedVendorsBisonContract.VendorBisonContract contract) {
                this.Id = contract.LNR;
                this.Name = contract.NAMN;
            }
            public string Id { get; set; }
            public string Name { get; set; }
        }
    }
}
