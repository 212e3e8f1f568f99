  /*
   * Builds the Bison record that deletes a freight document line; its only field, RRN, is the
   * caller's LineNumber copied unchanged.
   */
  using QualaTec.Auth.Contract.Attributes;

namespace QualaTec.Erp.Service.BisonContracts.Post.FreightDocument {
    [SharedXmlRoot("Record")]
    public class DeleteFreightDocumentLineBisonContract {
        public DeleteFreightDocumentLineBisonContract() {
        }

        public DeleteFreightDocumentLineBisonContract(DeleteFreightDocumentLineContract contract) {
            this.RRN = contract.LineNumber;
        }

        public int RRN { get; set; }
    }
}
