  /*
   * Caller input naming a freight document line and giving its new decimal quantity.
   */
  using QualaTec.Auth.Contract.SharedInterfaces;

namespace QualaTec.Erp.Service.BisonContracts.Post.FreightDocument {
    public class UpdateQuantityFreightDocumentLineContract {
        public int LineNumber { get; set; }
        public decimal LineQuantity { get; set; }
    }
}
