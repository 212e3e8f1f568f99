/*
 * Wraps a production order identifier: the mapping constructor copies
 * ProductionHeaderPostContract.OrderId into ANR on the Record-tagged
 * ProductionHeaderPostBisonContract, while the parameterless constructor leaves ANR null.
 */
using QualaTec.Auth.Contract.Attributes;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
    [SharedXmlRoot("Record")]
    public class ProductionHeaderPostBisonContract
    {
        public ProductionHeaderPostBisonContract(ProductionHeaderPostContract contract)
        {
            ANR = contract.OrderId;
        }

        public ProductionHeaderPostBisonContract()
        {
        }

        public string ANR { get; set; }
    }

    public class ProductionHeaderPostContract
    {
        public string OrderId { get; set; }
    }
}
