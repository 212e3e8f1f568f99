/*
 * Copies a Bison return reason's CODE and TEXT into Code and Description. Unlike the other
 * contracts here, it has no test-only constructor.
 */
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class ReturnReasonContract
    {
        public ReturnReasonContract(ReturnReasonBisonContract bisonContract)
        {
            Code = bisonContract.CODE;
            Description = bisonContract.TEXT;
        }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
