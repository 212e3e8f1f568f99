/*
 * None is -1, so the default value 0 matches no member.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Sync
{
    public enum TransactionType
    {
        None = -1,
        IB = 1,
        FB = 2
    }
}
