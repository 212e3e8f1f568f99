  /*
   * Caller input for changing a freight document's pallet counts; the quantities are decimals,
   * copied unchanged into the Bison record.
   */
  using QualaTec.Auth.Contract.SharedInterfaces;

namespace QualaTec.Erp.Service.BisonContracts.Post.FreightDocument {
    public class UpdateQuantityFreightDocumentContract {
        public string DocumentNumber { get; set; }
        public decimal QtyEurPallets { get; set; }
        public decimal QtyGreyPlasticPallets { get; set; }
        public decimal QtyPalletsOnTruck { get; set; }
        public string VendorId { get; set; }
    }
}
