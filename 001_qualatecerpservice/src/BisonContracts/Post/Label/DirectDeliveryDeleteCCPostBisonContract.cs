/*
 * Wraps the identifier of a direct delivery to delete: the mapping constructor copies
 * DirectDeliveryDeleteCCPostContract.CCID into VGN on the Record-tagged
 * DirectDeliveryDeleteCCPostBisonContract.
 */
using QualaTec.Auth.Contract.Attributes;

namespace QualaTec.Erp.Service.BisonContracts.Post.Label
{
    [SharedXmlRoot("Record")]
    public class DirectDeliveryDeleteCCPostBisonContract
    {
        public DirectDeliveryDeleteCCPostBisonContract()
        {
        }

        public DirectDeliveryDeleteCCPostBisonContract(DirectDeliveryDeleteCCPostContract contract)
        {
            VGN = contract.CCID;
        }

        public string VGN { get; set; }
    }

    public class DirectDeliveryDeleteCCPostContract
    {
        public string CCID { get; set; }
    }
}
