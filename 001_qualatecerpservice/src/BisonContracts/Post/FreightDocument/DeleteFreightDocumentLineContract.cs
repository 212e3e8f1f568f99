  /*
   * Caller input naming, by number, the freight document line to delete.
   */
  using QualaTec.Auth.Contract.SharedInterfaces;

namespace QualaTec.Erp.Service.BisonContracts.Post.FreightDocument {
    public class DeleteFreightDocumentLineContract {
        public int LineNumber { get; set; }
    }
}
