  /*
   * Bison record holding only EID, with the same shape as LabelOrderSetFetchedBisonContract.
   */
  using QualaTec.Auth.Contract.Attributes;

namespace QualaTec.Erp.Service.BisonContracts.Post.LabelOrder {
    [SharedXmlRoot("Record")]
    public class LabelOrderSetPrinterFetchedBisonContract {
        public int EID { get; set; }
    }
}
