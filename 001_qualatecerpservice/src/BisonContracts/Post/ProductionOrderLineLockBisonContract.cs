/*
 * Carries the order to lock: the mapping constructor of the Record-tagged
 * ProductionOrderLineLockBisonContract copies ProductionOrderLineLockContract.OrderId into ANR. It
 * has the same single-field shape as the production header payload.
 */
using QualaTec.Auth.Contract.Attributes;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
    [SharedXmlRoot("Record")]
    public class ProductionOrderLineLockBisonContract
    {
        public ProductionOrderLineLockBisonContract(ProductionOrderLineLockContract contract)
        {
            ANR = contract.OrderId;
        }

        public ProductionOrderLineLockBisonContract()
        {
        }

        public string ANR { get; set; }
    }

    public class ProductionOrderLineLockContract
    {
        public string OrderId { get; set; }
    }
}
