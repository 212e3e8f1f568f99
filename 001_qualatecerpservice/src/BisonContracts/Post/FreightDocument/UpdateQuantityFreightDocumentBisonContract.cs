  /*
   * Builds the Bison record that updates pallet counts on a freight document. DocumentNumber goes
   * to PLN and VendorId to LNR, and the three pallet quantities go to ANTEUR, ANTGREY and ANTTRUCK
   * as decimals, unchanged and unrounded.
   */
  using QualaTec.Auth.Contract.Attributes;

namespace QualaTec.Erp.Service.BisonContracts.Post.FreightDocument {
    [SharedXmlRoot("Record")]
    public class UpdateQuantityFreightDocumentBisonContract {
        public UpdateQuantityFreightDocumentBisonContract() {
        }

        public UpdateQuantityFreightDocumentBisonContract(UpdateQuantityFreightDocumentContract contract) {
            this.PLN = contract.DocumentNumber;
            this.ANTEUR = contract.QtyEurPallets;
            this.ANTGREY = contract.QtyGreyPlasticPallets;
            this.ANTTRUCK = contract.QtyPalletsOnTruck;
            this.LNR = contract.VendorId;
        }

        public string LNR { get; set; }
        public string PLN { get; set; }
        public decimal ANTEUR { get; set; }
        public decimal ANTGREY { get; set; }
        public decimal ANTTRUCK { get; set; }
    }
}
