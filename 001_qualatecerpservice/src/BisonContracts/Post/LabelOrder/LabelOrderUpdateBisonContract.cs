  /*
   * Bison record that pairs EID with two bool flags, GET1 and GET2, both set directly by the
   * caller.
   */
  using QualaTec.Auth.Contract.Attributes;

namespace QualaTec.Erp.Service.BisonContracts.Post.LabelOrder {
    [SharedXmlRoot("Record")]
    public class LabelOrderUpdateBisonContract {
        public int EID { get; set; }
        public bool GET1 { get; set; }
        public bool GET2 { get; set; }
    }
}
