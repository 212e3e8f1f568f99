/*
 * Type serialized under the XML root Record for a pre-produce production header, with a
 * parameterless constructor and one taking the caller-side header contract.
 */
using QualaTec.Auth.Contract.Attributes;

namespace QualaTec.Erp.Service.BisonContracts.Post
{
    [SharedXmlRootAttribute("Record")]
    public class PreProduceProductionHeaderPostBisonContract
    {
        public PreProduceProductionHeaderPostBisonContract(PreProduceProductionHeaderPostContract contract)
        {
        }

        public PreProduceProductionHeaderPostBisonContract()
        {
        }
    }
}
