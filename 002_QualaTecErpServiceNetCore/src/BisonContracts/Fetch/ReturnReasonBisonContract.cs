/*
 * Plain pair of string properties, CODE and TEXT, with no logic; both are null until set.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public class ReturnReasonBisonContract
    {
        public string CODE { get; set; }
        public string TEXT { get; set; }
    }
}
