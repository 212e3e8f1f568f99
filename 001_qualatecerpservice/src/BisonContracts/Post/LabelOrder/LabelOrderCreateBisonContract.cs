/*
 * Holds a label order creation payload with no mapping constructor, so callers set its four
 * properties directly.
 */
using QualaTec.Auth.Contract.Attributes;

namespace QualaTec.Erp.Service.BisonContracts.Post.LabelOrder
{
    [SharedXmlRoot("Record")]
    public class LabelOrderCreateBisonContract
    {
        public string LNR { get; set; }
        public string AID { get; set; }
        public int ETY { get; set; }
        public decimal ANTP { get; set; }
    }
}
