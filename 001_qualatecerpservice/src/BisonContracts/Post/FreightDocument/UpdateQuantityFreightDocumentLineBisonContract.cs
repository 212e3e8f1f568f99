  /*
   * Builds the Bison record that sets the quantity of one freight document line, taking RRN from
   * LineNumber and ANTK from LineQuantity.
   */
  using QualaTec.Auth.Contract.Attributes;
using QualaTec.Auth.Contract.SharedInterfaces;

namespace QualaTec.Erp.Service.BisonContracts.Post.FreightDocument {
    [SharedXmlRoot("Record")]
    public class UpdateQuantityFreightDocumentLineBisonContract {
        /// <summary>
        /// Leaves RRN and ANTK at 0 when no source contract is given.
        /// </summary>
        public UpdateQuantityFreightDocumentLineBisonContract() {
        }

        public UpdateQuantityFreightDocumentLineBisonContract(UpdateQuantityFreightDocumentLineContract contract) {
            this.RRN = contract.LineNumber;
            this.ANTK = contract.LineQuantity;
        }

        public int RRN { get; set; }
        public decimal ANTK { get; set; }
    }
}
